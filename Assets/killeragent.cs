/*
 * Destroys this object when x is below 5 and either clearing flag is set, or during play once
 * iRadar's z is more than 15 past its own.
 */
using UnityEngine;
	[System.Serializable]
public class killeragent : MonoBehaviour {
	
	public float lifeTime = 6;
	public GameObject iRadar;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (PONMenu.clearing){
			if(gameObject.transform.position.x < 5)
				Destroy(gameObject);
		}
		if (pause1.clearing){
			if(gameObject.transform.position.x < 5)
				Destroy(gameObject);
		}
		
		// An agent at z 100 survives with iRadar at 115 and is destroyed once iRadar reaches 116.
		if(gameObject.transform.position.x < 5 && PONMenu.playing)
			if(iRadar.gameObject.transform.position.z > gameObject.transform.position.z+15)
				Destroy(gameObject);
	}
}
