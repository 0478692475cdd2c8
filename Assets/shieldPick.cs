/*
 * When the collider named Bip01 Pelvis enters this trigger, sets both shared double-life flags,
 * plays a tick sound and hides the pickup's renderer.
 */
using UnityEngine;

public class shieldPick : MonoBehaviour {
public AudioClip ticSound;

	// Use this for initialization
	public virtual void  Start () {
	
	}
	
	
	public virtual void  OnTriggerEnter ( Collider other  ){
		
		if (other.gameObject.name=="Bip01 Pelvis") {
			UpdaterScript.doublelifefirst = true;
				UpdaterScript.doublelife = true;
			audio.volume = 0.6f;
				audio.PlayOneShot(ticSound);
				// Only the renderer is turned off, so the collider stays active and a later entry
				// triggers the pickup again.
				gameObject.renderer.enabled=false;
		}
		
	}
}
