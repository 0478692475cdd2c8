/*
 * Handles the player's pelvis entering this trigger while play is on, backwards attacks are active
 * and no jetpack is in use. With no spare life, it disables the collider, plays two sounds, ends
 * play, plays the kid's "Down" clip and zeroes car speed. With a spare life, it spends that life
 * instead, restarts "N-Run" and hides the halo and gauge objects.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class bombcollider : MonoBehaviour {

	public static bool  killed;//to stop more collions at the same time, as it freezes everything, and prevents the double animation download

	public AudioClip manSound;
	public AudioClip kickSound;
	public AudioClip roboCry;
	public GameObject Kid;//this is for the GameObject kid
	public Transform  halos;
	public Transform gauge;


	public void Start () {
	
		// killed is static, so all instances share it and each Start resets it to false.
		killed = false;

	}
	
	public IEnumerator MoveObject (Transform thisTransform, Vector3 startPos, Vector3 endPos, float time) {
    	float i = 0.0f;
   		 // rate is lerp progress per second: with time 0.5 it is 2, so i reaches 1 after about 0.5
   		 // seconds of frames.
   		 float rate = 1.0f/time;
   		 while (i < 1.0f) {
        	 i += Time.deltaTime * rate;
         	thisTransform.position = Vector3.Lerp(startPos, endPos, i);
        	 yield return null;
   		 }
	}

	
	public void OnTriggerEnter(Collider other){
		if(other.gameObject.name=="Bip01 Pelvis" &&  PONMenu.playing==true)
		{
			if(UpdaterScript.backwards==true && UpdaterScript.backwardsattacking==true && UpdaterScript.jetpacking==false)
			{
				// doublelife works as one spare hit: the else branch clears it and sets
				// doublelifefirst rather than ending play.
				if(UpdaterScript.doublelife==false)
				{	
				//For sounds/////////////////////////////////
					GetComponent<Collider>().enabled=false;
					GetComponent<AudioSource>().volume=1;
					GetComponent<AudioSource>().PlayOneShot(manSound);
					
					GetComponent<AudioSource>().PlayOneShot(kickSound);
				
					GestureDetection.jumping=false;
					PONMenu.playing=false;
					PONMenu.first=false;
					Kid.GetComponent<Animation>().Play("Down",PlayMode.StopAll);
					UpdaterScript.carSpeed=0;
				}
				else
				{
					UpdaterScript.doublelife=false;
					UpdaterScript.doublelifefirst=true;
					Kid.GetComponent<Animation>().Stop();
					Kid.GetComponent<Animation>().Play("N-Run",PlayMode.StopAll);
					halos.active=false;
					gauge.active=false;
				}
			}
		}
	}


}
