using UnityEngine;
	[System.Serializable]
public class pausecollider : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Only logs the contact.
	/// </summary>
	void OnTriggerEnter (Collider other) {
		Debug.Log("Pause " + gameObject.name + " with " + other.gameObject.name);
    }

}
