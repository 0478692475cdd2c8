/*
 * Destroys its object at once if x is -5 or less, else two seconds later.
 */
using UnityEngine;
using System.Collections;

public class killerexplosion : MonoBehaviour
{

	IEnumerator Start()
	{
		if (!(transform.position.x <= -5)) {
			yield return new WaitForSeconds(2);
		}
		Destroy(gameObject);
	}

	void Update()
	{
	}

}
