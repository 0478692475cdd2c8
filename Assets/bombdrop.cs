/*
 * Moves a launched bomb toward a point just ahead of the kid's starting x and y, and destroys bomb
 * clones once they pass behind the kid in z. Start records the kid's x and y once, and Update
 * shrinks time and starts a new MoveObject coroutine each frame while x is below 10.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class bombdrop : MonoBehaviour {
	
	public Transform kid;
	public float time;
	public static int dist;
	public float x=0;
	public float y=0;
	public AudioClip launchsound;
	public void Start () {
		if(gameObject.name.Equals("Bomb(Clone)"))
		{
		GetComponent<AudioSource>().volume=1;
		GetComponent<AudioSource>().PlayOneShot(launchsound);}
		dist=29;
		time=0.5f;
		x=y=0;
		x=kid.transform.position.x;
		y=kid.transform.position.y;
	}
	
	public IEnumerator  MoveObject (Transform thisTransform, Vector3 startPos, Vector3 endPos, float time) {
    	float i = 0.0f;
   		 float rate = 1.0f/time;
   		 // This is an if, not a loop, so each coroutine moves one lerp step and then ends.
   		 if(i < 1.0f) {
        	 i += Time.deltaTime * rate;
         	thisTransform.position = Vector3.Lerp(startPos, endPos, i);
         	Debug.Log("Moving");
        	 yield return null;
   		 }
	}
	public void Update () {
		// This simplifies to time minus 0.01 per frame: from 0.5 it is 0.49 after one frame and
		// about 0 after fifty.
		time=time*(time*100-2*0.5f)/(time*100);
			if(transform.position.x<10)
			{
				StartCoroutine(MoveObject(transform,transform.position,new Vector3(x+1.14f,y+0.7f,kid.transform.position.z),time));
			Debug.Log("Moving---Outter");
			}
			if(transform.position.z<kid.transform.position.z)
			if(gameObject.name.Equals("Bomb(Clone)"))
				DestroyObject(gameObject);

	}
}
