/*
 * Handles the Escape key: after a tap sound it either asks PONMenu to go back home, leaves the
 * shop by swapping the cameras back, or quits when idle at home.
 */
using UnityEngine;
	[System.Serializable]
public class backButton : MonoBehaviour {
	
	public string playerName = "currentActivity";
	public bool once = false;
	public Camera camshop;
	public Camera cam1;
	public Transform gui;
	public AudioClip tap;
	public void Start(){
		once = false;
	}
	public void Update () {
		once = false;
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			audio.volume = 1;
			audio.PlayOneShot(tap);
			// Outside the home screen only the return-home request is raised, and the return skips
			// the shop and quit checks for this frame.
			if(!PONMenu.home){
				PONMenu.backhomeswitch=true;
				PONMenu.playing=false;
				return;
			}

			if(pause1.shopping){
				cam1.active=true;
				gui.active=true;
				camshop.active=false;
				PONMenu.home=true;
				pause1.shopping=false;
				pause1.rating=false;
			}

			else if(PONMenu.home&&!PONMenu.first&&!PONMenu.playing){Application.Quit();}
			
		}
	}
}
