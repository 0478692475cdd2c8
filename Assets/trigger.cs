/*
 * Logs every trigger entry, plus a second line when the entering object is named Cube.
 */
using UnityEngine;
	[System.Serializable]
public class trigger : MonoBehaviour
{
    void OnTriggerEnter(Collider myTrigger)
    {
        Debug.Log("Hit Trigger");
        if (myTrigger.gameObject.name == "Cube")
            Debug.Log("Box went through!");
    }
}
