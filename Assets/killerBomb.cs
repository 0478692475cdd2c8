/*
 * Destroys the bomb each frame if its x is below 20 and one of these holds: a clearing flag is set
 * on PONMenu or pause1, UpdaterScript.backwards is false, or the radar's z plus 1 is below the
 * bomb's z.
 */
using UnityEngine;

public class killerBomb : MonoBehaviour {
	public Transform iRadar;
	// Use this for initialization
	public virtual void  Start () {
	
	}
	
	// Update is called once per frame
	public virtual void  Update () {
		
		if (PONMenu.clearing)
						if (!(gameObject.transform.position.x >= 20))
								Destroy (gameObject);
		if (pause1.clearing)
						if (!(gameObject.transform.position.x >= 20))
								Destroy (gameObject);
		if(!UpdaterScript.backwards)
			if (!(gameObject.transform.position.x >= 20))
								Destroy (gameObject);

		// For example, radar z 10 and bomb z 12 give 11 < 12, so the bomb is removed and logged.
		if (!(gameObject.transform.position.x >= 20))
						if (!((iRadar.gameObject.transform.position.z+1) >= gameObject.transform.position.z))
						{
								Destroy (gameObject);
								Debug.Log ("Bomb Destroyed " + gameObject.name + "  Now");
						}
	
	}
}
