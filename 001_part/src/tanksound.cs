using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class tanksound : MonoBehaviour
{
	public AudioClip sound = default(AudioClip);
	public virtual void Start()
	{
		// Only spawned tanks named eTank(Clone) play the sound, at 60% volume.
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
