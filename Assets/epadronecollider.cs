/*
 * Resolves the player's pelvis touching this drone during play with no jetpack active. If the kid
 * is playing "Attack", the drone explodes, slides 3 back in x and 15 along z over 0.3 seconds, and
 * sets the shared killed flag. Otherwise, unless killed is already set, the run ends with sounds,
 * the drone's slow clip, "Down" and zero car speed, or a spare life is spent and the kid returns
 * to "N-Run" with the halo and gauge hidden.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class epadronecollider : MonoBehaviour {

	public static  bool killed;//to stop more collions at the same time, as it freezes everything, and prevents the double animation download

	public AudioClip manSound;
	public AudioClip kickSound;
	public GameObject Kid;
	public Transform gauge;
    public Transform  halos;
	
	public void Start () {
	
		// This static flag is shared by every drone, and each Start clears it.
		killed = false;

	}
	
	public IEnumerator MoveObject (Transform thisTransform, Vector3 startPos, Vector3 endPos, float time) {
    	float i = 0.0f;
   		 // rate is progress per second: with time 0.3 it is about 3.33, so i passes 1 after
   		 // roughly 0.3 seconds. Vector3.Lerp clamps any overshoot of i to the end point.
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
			if(UpdaterScript.jetpacking==false)
			{
				
				
				if(Kid.animation.IsPlaying("Attack"))//falling and not up or mid angle attack
				{
					killed = true;
					transform.GetComponent<Animation>().Play("PA_DroneExplode_Clip");
					StartCoroutine(MoveObject (gameObject.transform, transform.position, new Vector3(transform.position.x-3, transform.position.y,transform.position.z+15), 0.3f));	
					GetComponent<AudioSource>().PlayOneShot(kickSound);
				}
				else if(killed==false)//if killed, then don't execute the rest
				{
					if(UpdaterScript.doublelife==false)
					{	
					//For sounds/////////////////////////////////
						GetComponent<AudioSource>().volume=1;
						GetComponent<AudioSource>().PlayOneShot(manSound);
						GetComponent<AudioSource>().PlayOneShot(kickSound);
					//Animation:
						transform.GetComponent<Animation>().Play("PA_DroneSlowFromBackwards_Clip");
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
						GetComponent<AudioSource>().PlayOneShot(kickSound);
					}
				}

			}
		}
	}


}
