using UnityEngine;
	[System.Serializable]
public class tiling : MonoBehaviour 
{
 	/// <summary>
 	/// Texture repeats along z are lossyScale.z times this value. A z scale of 3 gives about 2
 	/// repeats.
 	/// </summary>
 	public float ScaleToTiles = 0.667f;
 	void Start () 
	{
		//tiles the waters surface with given tiles as scale.z
 		renderer.material.mainTextureScale = 
        new Vector2(1,(transform.lossyScale.z * ScaleToTiles));
 	}
}
