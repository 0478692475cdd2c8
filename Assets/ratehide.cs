using UnityEngine;

public class ratehide : MonoBehaviour {

	// Use this for initialization
	public virtual void  Start () {
		// Stays hidden until a nonzero high score has been saved.
		if(PlayerPrefs.GetInt("High_Score",0)==0)
		gameObject.active=false;
	}
	
	// Update is called once per frame
	public virtual void  Update () {
	
	}
}
