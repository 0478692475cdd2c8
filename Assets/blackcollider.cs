/*
 * Declares a component whose Main method has an empty body.
 */
using UnityEngine;

[System.Serializable]
public class blackcollider : MonoBehaviour {


	public void Main () {
	


	}

}
