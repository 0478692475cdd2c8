/*
 * Holds a shared static forward speed, restored from the backup value of 16 each time Start runs.
 */
using UnityEngine;

[System.Serializable]
public class myFirstPersonController : MonoBehaviour {
	
	[System.NonSerialized]
	public static float forwardSpeedBackup = 16;
	
	[System.NonSerialized]
	public static float forwardSpeed = forwardSpeedBackup;
	
	public void Start () {
		
		forwardSpeed = forwardSpeedBackup;
		
	}
	
	public void Update () 
	{	
		
	}
}
