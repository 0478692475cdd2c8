/*
 * Provides two identical coroutines that slide a transform from startPos to endPos over time
 * seconds, taking one Lerp step per frame.
 */
using UnityEngine;
using System.Collections;
	[System.Serializable]
public class eric: MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	    public IEnumerator jumpObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
	{
		float i= 0;
		// With time 0.5 the rate is 2, so at 60 fps i grows by about 0.033 a frame and the move
		// takes about 30 frames.
		float rate = 1/time;
		while (i < 1)
		{
			i += Time.deltaTime * rate;
			// Vector3.Lerp clamps i to 1, so the last frame lands on endPos even when i
			// overshoots.
			thisTransform.position = Vector3.Lerp(startPos, endPos, i);
			yield return null;
		}
	}
	    public IEnumerator MoveObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
	{
		float i= 0;
		float rate = 1/time;
		while (i < 1)
		{
			i += Time.deltaTime * rate;
			thisTransform.position = Vector3.Lerp(startPos, endPos, i);
			yield return null;
		}
	}
	
	
	void Update () {

		if (!animation.isPlaying){
		}

	}
}
