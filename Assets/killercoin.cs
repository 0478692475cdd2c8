/*
 * Coins created beyond z 1050 destroy themselves lifeTime seconds after Awake, and the others
 * stay.
 */
using UnityEngine;
	[System.Serializable]
public class killercoin : MonoBehaviour {
	
	public float lifeTime = 10;
	
	void Awake(){
		if(gameObject.transform.position.z > 1050)
				Destroy(gameObject,lifeTime);
	}
}
