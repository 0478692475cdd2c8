/*
 * On Start, plays sound once at volume 0.6, but only when this object is named eTank(Clone).
 */
using System;
using UnityEngine;

[Serializable]
public class tanksound : MonoBehaviour
{
	public AudioClip sound;
	public virtual void Start()
	{
		if (gameObject.name.Equals("eTank(Clone)"))
		{
			audio.volume = 0.6f;
			audio.PlayOneShot(sound);
		}
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
	}
}
