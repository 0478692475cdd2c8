/*
 * On Awake it shows the saved High_Score; when that is 0 or absent, it hides the score, its title
 * and the coin text instead.
 */
using UnityEngine;
	[System.Serializable]
public class loadScore : MonoBehaviour {
	
	public GUIText guiscore;
	public GUIText hstitle;
	public GUIText mcoin;
	
	void Awake(){
		if(PlayerPrefs.GetInt("High_Score",0) !=0)
			guiscore.text = PlayerPrefs.GetInt("High_Score",0)+string.Empty;
		else
		{				
		 	guiscore.active = false;
		hstitle.active = false;
		 	mcoin.active = false;
		}
	}
	
	void Update () {
	
	}
}
