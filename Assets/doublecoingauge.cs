/*
 * On wake, places the object at x 0.05 and a y of 0 divided by screen height, which is 0 for any
 * nonzero height, then logs it.
 */
using UnityEngine;

[System.Serializable]
public class doublecoingauge : MonoBehaviour {
	public double unit;
	
	public void Awake () {
		unit=0f/Screen.height;
		Vector3 pos = gameObject.transform.position;
		pos.x = 0.05f;
		pos.y = (float)unit;
		gameObject.transform.position = pos;
		Debug.Log("coin "+unit);
	}
	
	public void Update () {
	
	}
}
