/*
 * Cleans up spawned obstacles: an obstacle is destroyed by either clearing flag, by a player z
 * below 0, or, during play, by the player passing more than 13 units beyond it.
 */
using UnityEngine;
	[System.Serializable]
public class killobstacles : MonoBehaviour {
	
	public float lifeTime = 6;
	public GameObject player;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (PONMenu.clearing){
			// Unity appends (Clone) to instantiated copies, and every branch checks it, so objects
			// whose names lack that suffix are never removed by this script.
			if(gameObject.name.EndsWith("(Clone)")){
				Destroy(gameObject);
				Debug.Log("Nailed0 "+ gameObject.name);
			}
		}
		if (pause1.clearing){
			if(gameObject.name.EndsWith("(Clone)")){
				Destroy(gameObject);
				Debug.Log("Nailed "+ gameObject.name);
			}
		}
			
		if(gameObject.name.EndsWith("(Clone)")){
			if(player.transform.position.z < 0){
				Destroy(gameObject);
			}
		}
					
		if(gameObject.name.EndsWith("(Clone)") && PONMenu.playing){
			// An obstacle at z 40 is destroyed once the player's z exceeds 53.
			if(player.gameObject.transform.position.z > gameObject.transform.position.z+13){
					Destroy(gameObject);
			}
		}
	}
}
