using UnityEngine;
	[System.Serializable]
public class goCoin : MonoBehaviour {
	
	public GUIText gocoin;
	// Use this for initialization
	void Start () {
	
	}
	
	void Awake(){
	}
	// Update is called once per frame
	void Update () {
		// Mirrors the static coin count every frame.
		gocoin.text = UpdaterScript.coincount+string.Empty;
	}
}
