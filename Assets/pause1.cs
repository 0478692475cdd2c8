/*
 * Reads single-finger taps by raycasting from cam1 and acting on the hit object's name. Pause
 * switches Time.timeScale between 0 and 1 and swaps the label. Home sets a flag on PONMenu. Rate
 * and shop both play a tap sound, and shop also swaps to the shop camera and shows the stored
 * coins. Play saves score and coins to PlayerPrefs, then resets the static state on UpdaterScript,
 * PONMenu and myFirstPersonController for a new run. The static flags paused, rating, clearing and
 * shopping are shared with other scripts.
 */
using UnityEngine;

[System.Serializable]
public class pause1 : MonoBehaviour {

	private Ray ray; 
	public RaycastHit hit;
	public TextMesh guiPause; 	

	[System.NonSerialized]
	public static bool paused = false;
	[System.NonSerialized]
	public static bool rating;  

	public GUIText thisscore;
	public GUIText thiscoin;

	public GameObject Eric;
	public GameObject Player;
	[System.NonSerialized]
	public static bool clearing = false;

	[System.NonSerialized]
	public static bool shopping;  	
	public Camera camshop;
	public Camera cam1;
	public Transform gui;

	public AudioClip tap;

	public TextMesh coingui; 


	public void Awake() 
	{
	}


	public void Start () 
	{
		paused = false;
		clearing = false;
	}
	public void togglePause ()
	{ 
		if(paused == true)
		{
			Time.timeScale = 1;
			paused = false;
			guiPause.text = "Pause";
		}
		else
		{
			Time.timeScale = 0;
			paused = true;
			guiPause.text = "Resume";
		}
	}

	public void Update() 
	{
		// These are cleared at the start of every frame, so a tap that sets them leaves them true
		// only until the next Update.
		rating = false;
		clearing = false;
		if(paused == false) guiPause.text = "Pause";
		// Taps are read only with exactly one touch down and while PONMenu.playing is false.
		if(Input.touchCount == 1 && PONMenu.playing == false)
		{
			ray = cam1.ScreenPointToRay(Input.GetTouch(0).position);
			if (Physics.Raycast(ray, out hit, 100))
			{
				Debug.Log("touch---" + hit.transform.name); 
				if(hit.transform.name == "pause")
					if(Input.GetTouch(0).phase == TouchPhase.Ended)
						togglePause();
				
				if(hit.transform.name == "homeButton")
					if(Input.GetTouch(0).phase == TouchPhase.Ended)
					{
						PONMenu.backhomeswitch = true;
						Debug.Log("Home pressed!");
					}
				
				// Rate and shop fire on TouchPhase.Began, while pause, home and play wait for
				// TouchPhase.Ended.
				if(hit.transform.name == "rate")
					if(Input.GetTouch(0).phase == TouchPhase.Began)
					{
						rating = true;
						audio.volume = 1;
						audio.PlayOneShot(tap);
						Application.OpenURL("market://details?id=com.example.runner");
					}
					
				if(hit.transform.name == "Shop")
					if(Input.GetTouch(0).phase == TouchPhase.Began)
					{
						audio.volume = 1;
						audio.PlayOneShot(tap);
						// Shows the saved coin total, or 0 when the key has never been stored.
						coingui.text = PlayerPrefs.GetInt("Total_Coin", 0) + "";
						rating = true;
						shopping = true;
						Debug.Log("Shop");
						cam1.active = false;
						gui.active = false;
						camshop.active = true;
					}
					
				if(hit.transform.name == "playButton")
					if(Input.GetTouch(0).phase == TouchPhase.Ended)
					{
						// A restart while paused resumes first, or the new run would stay frozen.
						if(paused == true) togglePause();
						UpdaterScript.backwards = false;
						UpdaterScript.backwardsstart = UpdaterScript.backwardsstartbackup;
						UpdaterScript.previousplane = 1;
						UpdaterScript.previoustwist = 1;
						UpdaterScript.backwards = false;
						UpdaterScript.backwardsattacking = false;
						UpdaterScript.jetpacking = false;
						UpdaterScript.jetfirst = true;
						
						// Scores are saved before the reset below zeroes them: Total_Coin adds up
						// across runs, and High_Score is only replaced by a larger score.
						PlayerPrefs.SetInt("This_Score", UpdaterScript.score);
						PlayerPrefs.SetInt("This_Coin_Score", UpdaterScript.coincount);
						PlayerPrefs.SetInt("Total_Coin", PlayerPrefs.GetInt("Total_Coin", 0) + UpdaterScript.coincount);
						
						if(UpdaterScript.score> PlayerPrefs.GetInt("High_Score", 0)) PlayerPrefs.SetInt("High_Score", UpdaterScript.score);

						Player.transform.position = new Vector3(0,0,-1);
						myFirstPersonController.forwardSpeed = myFirstPersonController.forwardSpeedBackup;
						
						UpdaterScript.carSpeed = 5;
						UpdaterScript.score = 0;
						UpdaterScript.coincount = 0;
						
						thisscore.text = 0 + "";
						thiscoin.text = 0 + "";
						
						
						PONMenu.first = true;
						PONMenu.playing = true;
						PONMenu.home = false;
						PONMenu.clearing = true;
						clearing = true;
						
						if(Eric == null)
							Debug.Log("Uh Oh, there is no Radar GO");
						else
						{
							Eric.transform.animation.CrossFade("N-Run", 0);
						}
						
						// Both flags were just set to true, so this always moves the player
						// forward by one frame's step.
						if(PONMenu.first == true && PONMenu.playing == true)
							Player.transform.Translate(Vector3.forward * Time.deltaTime * 	myFirstPersonController.forwardSpeed);
					}
				
			}
				
		}
		
	}
}
