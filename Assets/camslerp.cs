using UnityEngine;
	[System.Serializable]
public class camslerp: MonoBehaviour {
	/// <summary>
	/// Update only checks PONMenu.playing. These Inspector fields are not read anywhere here.
	/// </summary>
	public Transform from;
	public Transform to;
	public float speed = 0.01f;
	public object first;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(PONMenu.playing){
		}
	}
}
