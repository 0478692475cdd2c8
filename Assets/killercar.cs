/*
 * Destroys a car with x below 5 when a clearing flag, backhomeswitch or home is set, or when
 * iRadar has moved more than 10 units past it in z.
 */
using UnityEngine;
	[System.Serializable]
public class killercar : MonoBehaviour {
	
	public float lifeTime = 10;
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
		if (PONMenu.backhomeswitch){
			if(gameObject.transform.position.x < 5)
				Destroy(gameObject);
		}
		if (PONMenu.home){
			if(gameObject.transform.position.x < 5)
				Destroy(gameObject);
		}
		
		// Unlike the agent check, this one ignores PONMenu.playing; a car at z 200 goes once
		// iRadar's z exceeds 210.
		if(gameObject.transform.position.x < 5)
			if(gameObject.transform.position.z+10 < iRadar.gameObject.transform.position.z){
					Debug.Log("KILLING " + gameObject.name);
				Destroy(gameObject);
			}
	}
}
