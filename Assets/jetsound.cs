using UnityEngine;

public class jetsound : MonoBehaviour {
public AudioClip jet;
	// Use this for initialization
	public virtual void  Start () {
	
		// Only spawned copies play the sound, since instantiated objects carry the (Clone) suffix.
		if (gameObject.name.Equals("jetoutter(Clone)"))
		{
		
				audio.volume = 1;
				audio.PlayOneShot (jet);
		}
	}
	
	// Update is called once per frame
	public virtual void  Update () {
	
	}
}
