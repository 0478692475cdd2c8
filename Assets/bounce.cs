/*
 * Bobs an item up and down: the itembounce coroutine flips itemBounceUp every 0.2 seconds, and
 * Update shifts y by bouncespeed each frame in that direction.
 */
using UnityEngine;
using System.Collections;
	[System.Serializable]
public class bounce : MonoBehaviour {
	
	public float bouncespeed = 0.002f;
	public bool itemBounceUp = true;
	public object i;
	
	void Start () {
		StartCoroutine ("itembounce");
	}
	
	void Update () {	
		
		if (itemBounceUp == true) {
			// The step is per frame, not per second: at 60 fps each 0.2 s half cycle moves about
			// 12 × 0.002 = 0.024 units.
			transform.position = new Vector3 (transform.position.x, transform.position.y + bouncespeed, transform.position.z);
			
		} else if (itemBounceUp == false) {
			transform.position = new Vector3 (transform.position.x, transform.position.y - bouncespeed, transform.position.z);
		}		
	}
	
	public IEnumerator itembounce () {
		while (true) {
			yield return new WaitForSeconds (0.2f);
			itemBounceUp = false;
			yield return new WaitForSeconds (.2f);
			itemBounceUp = true;
		}
	}
}
