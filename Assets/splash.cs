/*
 * Sizes the splash texture to the screen height, waits half a second, then loads the level named
 * first.
 */
using UnityEngine;
using System.Collections;
public class splash : MonoBehaviour {
		// Use this for initialization
	public virtual IEnumerator  Start () {
			Rect inset = gameObject.guiTexture.pixelInset;
			inset.height = Screen.height;
			gameObject.guiTexture.pixelInset = inset;
			// Rect is a struct, so pixelInset is read again and written back after each change.
			inset = gameObject.guiTexture.pixelInset;
			// Keeps width at 1000/1024 of the height in integer arithmetic. For example, a height
			// of 768 gives a width of 750.
			inset.width = Screen.height*1000/1024;
			gameObject.guiTexture.pixelInset = inset;

			yield return new WaitForSeconds (0.5f);
			Application.LoadLevel ("first");
		}
	
}
