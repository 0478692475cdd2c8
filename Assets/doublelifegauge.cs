/*
 * On wake, places the object at x 0.05 and y 87.5/Screen.height and logs the value; a 700-pixel
 * screen gives 0.125.
 */
using UnityEngine;

[System.Serializable]
public class doublelifegauge : MonoBehaviour {
	
	public float unit;
	public void Awake () {
		unit=87.5f/Screen.height;
		Vector3 pos = gameObject.transform.position;
		pos.x = 0.05f;
		pos.y = unit;
		gameObject.transform.position = pos;
		Debug.Log("life "+unit);



	}
	
	
	public void Update () {
	
	}
}
