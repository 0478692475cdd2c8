/*
 * Removes ground planes named Plane(Clone): all of them once the player's z is 0 or less, and
 * during forward play without a jetpack, each plane the player has passed by more than 260 units.
 */
using UnityEngine;
	[System.Serializable]
public class killerplane : MonoBehaviour {
	
	public float lifeTime = 60;
	public GameObject player;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
				
		if(player.gameObject.transform.position.z <= 0){
			if(gameObject.name.Equals("Plane(Clone)")){
				Destroy(gameObject);
				// Destroy takes effect at the end of the frame, so the name can still be read
				// here.
				Debug.Log("Nailed "+ gameObject.name);
			}
		}
					
		if(gameObject.name.Equals("Plane(Clone)") && PONMenu.playing && !UpdaterScript.backwards){
			if(player.gameObject.transform.position.z > gameObject.transform.position.z+260 && !UpdaterScript.jetpacking)
				Destroy(gameObject);
		}
	}
}
