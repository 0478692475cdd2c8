/*
 * In backwards mode, while x is below 10, moves the object along its local forward axis at the
 * controller's forward speed.
 */
using UnityEngine;

[System.Serializable]
public class bombvelocity : MonoBehaviour {

	public void Start () {
	
	}
	
	public void Update () {

		if(transform.position.x<10)
		if(UpdaterScript.backwards==true)
		transform.Translate(Vector3.forward  * Time.deltaTime*myFirstPersonController.forwardSpeed);
	}
}
