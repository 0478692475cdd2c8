/*
 * When the player's pelvis touches this pickup, it plays a tick sound, sets the shared coin
 * multiplier to 2 along with the double-coin flags, and hides the pickup's renderer.
 */
using UnityEngine;

[System.Serializable]
public class coinstarpick : MonoBehaviour {
	
	public AudioClip ticSound;
	public void Start () {
	
	}


	public void  OnTriggerEnter ( Collider other ){
		if(other.gameObject.name=="Bip01 Pelvis")
		{
		UpdaterScript.doublefirst=true;
		
		GetComponent<AudioSource>().volume=0.6f;
		GetComponent<AudioSource>().PlayOneShot(ticSound);
		
		UpdaterScript.coinmultiplier=2;
		UpdaterScript.doublecoin=true;
		gameObject.renderer.enabled=false;	//disable the coins renderer
		
		}
	}
}
