/*
 * Shows the saved shield level on five indicator objects. Every indicator first gets mytex2, and
 * then mytex1 marks the indicators from s1 up to the stored level.
 */
using UnityEngine;

public class shieldscale : MonoBehaviour {
	public Texture mytex1;
	public Texture mytex2;
	
	
	
	public	int rand;
	public	int i;
	public Transform s1;
	public Transform s2;
	public Transform s3;
	public Transform s4;
	public Transform s5;
	
	public int shieldstate;
	
	// Use this for initialization
	public virtual void  Start () {
		// Defaults to 1 when no value is stored, so a first run marks only s1.
		shieldstate = PlayerPrefs.GetInt("shieldstate",1);
		Debug.Log ("Start");
		s1.renderer.material.mainTexture = mytex2;
		s2.renderer.material.mainTexture = mytex2;
		s3.renderer.material.mainTexture = mytex2;
		s4.renderer.material.mainTexture = mytex2;
		s5.renderer.material.mainTexture = mytex2;
		// A level outside 1 to 5 leaves all five indicators on mytex2. For example, level 4 marks
		// s1 through s4 and leaves s5 unmarked.
		if (shieldstate >= 1 && shieldstate <= 5) {
			if (shieldstate >= 5) s5.renderer.material.mainTexture = mytex1;
			if (shieldstate >= 4) s4.renderer.material.mainTexture = mytex1;
			if (shieldstate >= 3) s3.renderer.material.mainTexture = mytex1;
			if (shieldstate >= 2) s2.renderer.material.mainTexture = mytex1;
			s1.renderer.material.mainTexture = mytex1;
		}
	}
	
	// Update is called once per frame
	public virtual void  Update () {
		
	}
}
