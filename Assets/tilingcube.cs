/*
 * Scales the texture's vertical tiling by world Z scale times ScaleToTiles; a Z scale of 3 gives
 * 2.001.
 */
using System;
using UnityEngine;

[Serializable]
public class tilingcube : MonoBehaviour
{
	public float ScaleToTiles = 0.667f;
	public virtual void Start()
	{
		transform.renderer.material.mainTextureScale = new Vector2(1, transform.lossyScale.z * ScaleToTiles);
	}
	
	public virtual void Main()
	{
	}
}
