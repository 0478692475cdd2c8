/*
 * When an object named "Spin" enters during play, it springs the trap animation, plays the hit and
 * cry sounds, ends play and resets previousplane to 1. The iRadar death crossfade runs only when
 * an iRadar is assigned.
 */
using UnityEngine;

[System.Serializable]
public class colliderspiketrap : MonoBehaviour {
	
	public AudioClip crySound;
	public AudioClip hitSound;
	public GameObject iRadar;
	public GameObject trap;


	public void Start () {
	
	}

	public void OnTriggerEnter(Collider other){
		if(other.gameObject.name=="Spin"&&  PONMenu.playing==true)
		{

			trap.animation.Play("Up Down");
			GetComponent<AudioSource>().volume=1;
			GetComponent<AudioSource>().PlayOneShot(hitSound);
			GetComponent<AudioSource>().PlayOneShot(crySound);
			GestureDetection.jumping=false;
			PONMenu.playing=false;
			PONMenu.first=false;
			UpdaterScript.previousplane=1;
			if(iRadar!=null)
				iRadar.animation.CrossFade("death",0.2f);
		}
	}

}
