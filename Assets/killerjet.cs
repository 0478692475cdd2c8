/*
 * Destroys the object each frame if its x is below 20 and either a clearing flag is set on PONMenu
 * or pause1, or the radar's z is zero or less.
 */
using UnityEngine;

public class killerjet : MonoBehaviour {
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

		// Uses > where killerE uses >=, so a radar z of exactly 0 also removes this object.
		if (!(iRadar.transform.position.z > 0))
			if (!(gameObject.transform.position.x >= 20))
								Destroy (gameObject);
	}
}
