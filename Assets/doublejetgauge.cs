/*
 * On wake, places the object at x 0.05 and y 175/Screen.height, so a 700-pixel screen gives y
 * 0.25.
 */
using UnityEngine;

[System.Serializable]
public class doublejetgauge : MonoBehaviour {
	
	public float unit;
	public void Awake () {
		unit=175f/Screen.height;
		Vector3 pos = gameObject.transform.position;
		pos.x = 0.05f;
		pos.y = unit;
		gameObject.transform.position = pos;
	
	}
	public void Update () {
	
	}
}
