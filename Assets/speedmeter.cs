/*
 * Writes myFirstPersonController.forwardSpeed into a GUIText as text on every frame.
 */
using UnityEngine;

public class speedmeter : MonoBehaviour {
public GUIText fps;
	// Use this for initialization
	public virtual void  Start () {
		
	}
	public virtual void  Update (){
		fps.text=""+myFirstPersonController.forwardSpeed;
		
	}
}
