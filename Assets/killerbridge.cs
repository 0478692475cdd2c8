/*
 * Destroys bridge objects at positive z when either clearing flag is set, or once the prince has
 * moved more than 10 units beyond them.
 */
using UnityEngine;
	[System.Serializable]
public class killerbridge : MonoBehaviour {
	
	public float lifeTime = 10;
	public GameObject prince;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (PONMenu.clearing){
			if(gameObject.transform.position.z > 0)
				Destroy(gameObject);
		}
		if (pause1.clearing){
			if(gameObject.transform.position.z > 0)
				Destroy(gameObject);
		}
		
				
		// A piece at z 50 goes once the prince's z exceeds 60; pieces at z 0 or less are never
		// removed here.
		if(gameObject.transform.position.z > 0)
			if(gameObject.transform.position.z+10 < prince.gameObject.transform.position.z){
					Debug.Log("KILLING " + gameObject.name);
				Destroy(gameObject);
			}
	}
}
