/*
 * Shows the value of bombdrop.dist as text in a GUIText on every frame.
 */
using UnityEngine;
[System.Serializable]
public class gapbomb : MonoBehaviour {
	public GUIText fps;
	// Use this for initialization
	public virtual void  Start () {
		
	}
	public virtual void  Update (){
         fps.text=""+bombdrop.dist;
	 
	}
   
}
