/*
 * While the shared backwards mode is on, this keeps the object's z a fixed gap behind the player
 * once its x drops below 5. Only an "eBomber(Clone)" instance raises the shared backwardsattacking
 * flag at start.
 */
using UnityEngine;

[System.Serializable]
public class backwardsbomber : MonoBehaviour {
	public int gap=0;
	public Transform player;
	public void Start () {
		gap=UpdaterScript.gap;
		if (gameObject.name.Equals("eBomber(Clone)"))
		if(UpdaterScript.backwards==true)
		{
			UpdaterScript.backwardsattacking=true;
			Debug.Log("setting bomber");
		}
	}
	
	public void Update () {
		if(transform.position.x<5)
		if(UpdaterScript.backwardsattacking)
		{
			float backwardsz=player.transform.position.z-gap;//for the gap between the player and the missile
			Vector3 pos = transform.position;
    		pos.z = backwardsz;
    		transform.position = pos;	
		}
	}
}
