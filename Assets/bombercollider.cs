/*
 * Ends the run when the player's pelvis enters this trigger during play with no jetpack active: it
 * disables the collider, clears the jumping and play flags, plays the kid's "Down" clip and sets
 * car speed to zero. If a spare life is held, it spends that life instead, returns the kid to
 * "N-Run" and hides the halo and gauge objects, leaving the collider enabled.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class bombercollider : MonoBehaviour {

	public static bool  killed;//to stop more collions at the same time, as it freezes everything, and prevents the double animation download

	public AudioClip manSound;
	public AudioClip kickSound;
	public AudioClip roboCry;
	public GameObject Kid;

	public Transform halos;
	public Transform gauge;
	
	public void Start () {
	
		// This static flag is shared by every instance and reset by each Start.
		killed = false;

	}
	
	public IEnumerator MoveObject (Transform thisTransform, Vector3 startPos, Vector3 endPos, float time) {
    	float i = 0.0f;
   		 float rate = 1.0f/time;
   		 while (i < 1.0f) {
        	 i += Time.deltaTime * rate;
         	thisTransform.position = Vector3.Lerp(startPos, endPos, i);
        	 yield return null;
   		 }
	}

	
	public void OnTriggerEnter(Collider other){
		if(other.gameObject.name=="Bip01 Pelvis" &&  PONMenu.playing==true)
		{if(UpdaterScript.jetpacking==false)
			{
				if(UpdaterScript.doublelife==false)
				{	

					GetComponent<Collider>().enabled=false;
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
