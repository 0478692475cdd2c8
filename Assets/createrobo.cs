/*
 * Declares a component whose Start and Update bodies are empty.
 */
using UnityEngine;

[System.Serializable]
public class createrobo : MonoBehaviour {


	public void Start () {
	
	}
	
	public void Update () {
	
	}
}
