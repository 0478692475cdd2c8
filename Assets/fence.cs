using UnityEngine;
public class fence : MonoBehaviour {
	// Use this for initialization
	public virtual void  Start () {
		gameObject.transform.FindChild ("b1").active = true;
			gameObject.transform.FindChild ("b2").active = true;

		// Random.Range with ints never returns 100, so about 30 in 100 fences hide both b1 and b2.
		if (Random.Range(0,100) <30)
		{
			
			gameObject.transform.FindChild ("b1").active = false;
			gameObject.transform.FindChild ("b2").active = false;
		}

	}
	
	// Update is called once per frame
	public virtual void  Update () {
	
	}
}
