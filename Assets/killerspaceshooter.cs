/*
 * Plays a sound when a spawned copy named fSpaceShooter(Clone) starts. Destroys the object once
 * its z passes 10 and the inner spaceshooter animation has stopped.
 */
using UnityEngine;

public class killerspaceshooter : MonoBehaviour {
public GameObject inner;
	public AudioClip spaceship;
	public virtual void  Start () {


		if (gameObject.name.Equals("fSpaceShooter(Clone)"))
		{
		
				audio.volume = 1;
				audio.PlayOneShot (spaceship);
		}
	
	}
	
	public virtual void  Update () {
		
		if (!(this.transform.position.z <= 10))
						if (!inner.animation.IsPlaying ("spaceshooter"))
								Destroy (gameObject);
	
	}
}
