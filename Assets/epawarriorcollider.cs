/*
 * Plays a movement sound for spawned warrior clones, then resolves the player's pelvis touching
 * this warrior during play with no jetpack active. The collider is disabled on first contact, so
 * later contacts with it raise no trigger. If the kid is playing "Attack", the warrior plays its
 * death clip, slides away and sets the shared killed flag. Otherwise, unless killed is set, the
 * run ends or a spare life is spent.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class epawarriorcollider : MonoBehaviour {

	public static  bool killed;//to stop more collions at the same time, as it freezes everything, and prevents the double animation download

	public AudioClip manSound;
	public AudioClip kickSound;
	public GameObject Kid;
	public Transform gauge;
	public Transform halos;
	public AudioClip movement;
	public void Start () {
		if(gameObject.name.Equals("ePA_Warrior(Clone)"))
		{
			GetComponent<AudioSource>().volume=1;
			GetComponent<AudioSource>().PlayOneShot(movement);
		}
		// killed is static, so one warrior's kill suppresses the loss branch on every warrior
		// until some instance's Start clears it again.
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
		{
			if(UpdaterScript.jetpacking==false)
			{
				GetComponent<Collider>().enabled=false;
				
				if(Kid.animation.IsPlaying("Attack"))//falling and not up or mid angle attack
				{
					killed = true;
					transform.GetComponent<Animation>().Play("PA_WarriorDeath_Clip");
					// The target is 3 lower in x and 15 further along z, and MoveObject lerps
					// there frame by frame over 0.3 seconds.
					StartCoroutine(MoveObject (gameObject.transform, transform.position, new Vector3(transform.position.x-3, transform.position.y,transform.position.z+15), 0.3f));	
					GetComponent<AudioSource>().PlayOneShot(kickSound);
				}
				else if(killed==false)//if killed, then don't execute the rest
				{
					// doublelife works as one spare hit: the else branch clears it, sets
					// doublelifefirst and keeps play going.
					if(UpdaterScript.doublelife==false)
					{	
						//For sounds/////////////////////////////////
						GetComponent<AudioSource>().volume=1;
						GetComponent<AudioSource>().PlayOneShot(manSound);
						
						GetComponent<AudioSource>().PlayOneShot(kickSound);
						//Animation:
						transform.GetComponent<Animation>().Play("PA_WarriorAttack_Clip");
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
