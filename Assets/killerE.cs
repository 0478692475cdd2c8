/*
 * Removes this object each frame if its x is below 20 and one of these holds: a clearing flag is
 * set, the radar's z is negative, or during play, with neither backwards nor jetpacking set, the
 * radar is more than 15 units ahead of it in z.
 */
using UnityEngine;

public class killerE : MonoBehaviour {
public 	Transform iRadar;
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
				
		if (!(iRadar.transform.position.z >= 0))
			if (!(gameObject.transform.position.x >= 20))
								Destroy (gameObject);
				// This check stands apart from the radar test above. For example, object z 5 with
				// radar z 21 is destroyed, while radar z 20 keeps it.
				if (!(gameObject.transform.position.x >= 20))
				if (PONMenu.playing)
					if(!UpdaterScript.backwards)
						if(!UpdaterScript.jetpacking)
			if (!(iRadar.gameObject.transform.position.z <= gameObject.transform.position.z + 15))
				Destroy (gameObject);
	}
}
