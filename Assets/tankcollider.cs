/*
 * Handles an obstacle's trigger contact with the object named "Bip01 Pelvis", but only while
 * PONMenu.playing is set and UpdaterScript.jetpacking is off. Without doublelife, it disables its
 * own collider, plays both sounds, clears the play flags, plays "Down" and sets carSpeed to 0.
 * With doublelife, it uses up the doublelife, restarts "N-Run", hides halos and gauge, and plays
 * the kick sound.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class tankcollider : MonoBehaviour
{
	public AudioClip manSound;
	public AudioClip kickSound;
	public Transform gauge;
	public GameObject Kid;
	[NonSerialized]
	public static bool killed = false;
	public Transform halos;
	public virtual void Start()
	{
		killed = false;
	}
	
	/// <summary>
	/// Coroutine that lerps thisTransform from startPos to endPos over time seconds, one step per
	/// frame; the last step can overshoot 1, and Vector3.Lerp clamps that to endPos.
	/// </summary>
	public virtual IEnumerator MoveObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
	{
		float i = 0;
		float rate = 1 / time;
		while (i < 1)
		{
			i += Time.deltaTime * rate;
			thisTransform.position = Vector3.Lerp(startPos, endPos, i);
			yield return null;
		}
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "Bip01 Pelvis")
		{
			if (PONMenu.playing == true)
			{
				if (!(UpdaterScript.jetpacking))
				{
					if (!(UpdaterScript.doublelife))
					{
						// Disabling the collider stops further triggers from this obstacle.
						collider.enabled = false;
						audio.volume = 1;
						audio.PlayOneShot(manSound);
						audio.PlayOneShot(kickSound);
						GestureDetection.jumping = false;
						PONMenu.playing = false;
						PONMenu.first = false;
						Kid.animation.Play("Down");
						UpdaterScript.carSpeed = 0;
					}
					else
					{
						UpdaterScript.doublelife = false;
						UpdaterScript.doublelifefirst = true;
						Kid.animation.Stop();
						Kid.animation.Play("N-Run");
						halos.active = false;
						gauge.active = false;
						audio.PlayOneShot(kickSound);
					}
				}
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
