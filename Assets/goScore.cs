using UnityEngine;
	[System.Serializable]
public class goScore : MonoBehaviour {
	
	public GUIText goscore;
	// Use this for initialization
	void Start () {
	
	}
	
	void Awake(){
	}
	// Update is called once per frame
	void Update () {
		// Mirrors the static score every frame.
		goscore.text = UpdaterScript.score+string.Empty;
	}
}
