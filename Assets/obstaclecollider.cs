/*
 * Handles the player's pelvis entering an obstacle during play without a jetpack. Without
 * doublelife it plays the hit sound, ends play, clears first and sets previousplane to 1; with
 * doublelife it spends that life, sets doublelifefirst, restarts N-Run and hides the halos and the
 * gauge.
 */
using UnityEngine;
	[System.Serializable]
public class obstaclecollider : MonoBehaviour {
	public AudioClip crySound;
	public AudioClip hitSound;
	public GameObject iRadar;
	public Transform gauge;
	public Transform halos;
	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerEnter(Collider other) {
		
		if(other.gameObject.name == "Bip01 Pelvis" && PONMenu.playing && !UpdaterScript.jetpacking){
			if(!UpdaterScript.doublelife)
			{
			audio.volume = 1;
			audio.PlayOneShot( hitSound );
			GestureDetection.jumping=false;
			PONMenu.playing = false;
			PONMenu.first = false;
			UpdaterScript.previousplane=1;
			if(iRadar != null){
					iRadar.animation.Play("Down");
					// The collider is switched off so this obstacle stops triggering, but only
					// when iRadar is assigned, and the same holds for the Down animation.
					collider.enabled=false;
			}
			
			}
			else
			{
				UpdaterScript.doublelife=false;
				UpdaterScript.doublelifefirst=true;
				if(iRadar != null){
					iRadar.animation.Stop();
					iRadar.animation.Play("N-Run");
				}
				halos.active = false;
				gauge.active = false;
			}
		}
	}
}
