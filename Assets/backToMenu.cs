/*
 * On Android, while Escape (the hardware back key) is held, the Menu scene is loaded.
 */
using UnityEngine;
	[System.Serializable]
public class backToMenu : MonoBehaviour {
	
	// Use this for initialization
	public void Start () {
	
	}
	
	public void Update () {
		if (Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Escape) ) {Application.LoadLevel("Menu");}
	}
}
