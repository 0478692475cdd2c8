using UnityEngine;
	[System.Serializable]
public class run: MonoBehaviour {
	// Use this for initialization
	void Start () {
		gameObject.animation.Play("run");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
