/*
 * Start sets the speed to 120 degrees per second, overriding the inspector value, and the coin
 * spins about y only while its z is positive.
 */
using UnityEngine;
	[System.Serializable]
public class coinrotation : MonoBehaviour
{
	 public float rotSpeed;
	
	
	
	void Start ()
	{
		rotSpeed = 120;
		
	}
	
		void Update()
	{
		if(transform.position.z > 0)
			transform.Rotate(0,rotSpeed * Time.deltaTime,0);
	}
	
	
	
}
