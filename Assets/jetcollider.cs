/*
 * When any collider enters this trigger during play, sets the shared jetpacking flag and plays the
 * pickup clip at full volume.
 */
using UnityEngine;

public class jetcollider : MonoBehaviour {
	
	
	public AudioClip pick;
	public virtual void  Start (){
		
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	
	}
	
	
	public virtual void OnTriggerEnter ( Collider other  ){
		
		Debug.Log ("Jetpack");
		if (PONMenu.playing) {
						UpdaterScript.jetpacking = true;
						audio.volume = 1;
						audio.PlayOneShot (pick);
				}
		
	}
}
