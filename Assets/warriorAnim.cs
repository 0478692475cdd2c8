using UnityEngine;
	[System.Serializable]
public class warriorAnim : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Chosen once, at Start: a carSpeed below 15 idles, 15 or more runs.
		if(UpdaterScript.carSpeed < 15)
			gameObject.animation.Play("Idle");
		else
			gameObject.animation.Play("Run");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
