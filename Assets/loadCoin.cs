using UnityEngine;
	[System.Serializable]
public class loadCoin : MonoBehaviour {
	public GUIText totalcoin;
	// Use this for initialization
	void Start () {
		// Shows 0 when no total has been saved.
		totalcoin.text = PlayerPrefs.GetInt("Total_Coin",0) + string.Empty;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
