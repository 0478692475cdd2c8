/*
 * On start, stops any running animation and plays "drone" or "droneright" with even odds.
 */
using UnityEngine;

[System.Serializable]
public class awakeanim : MonoBehaviour {

	public void Start () {
		animation.Stop();
		if(Random.Range(0,100)<50)
			gameObject.animation.Play("drone");
		else
			gameObject.animation.Play("droneright");
	}
	
	public void Update () {
	
	}
}
