/*
 * Spins the object about y at rotSpeed degrees per second, 60 by default, whatever the frame rate.
 */
using UnityEngine;
	[System.Serializable]
public class rateme : MonoBehaviour
{
	 public float rotSpeed = 60;
	
	void Update ()
	{
		
		transform.Rotate(0,rotSpeed * Time.deltaTime,0);
	}
}
