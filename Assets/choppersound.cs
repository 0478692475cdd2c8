/*
 * On start, plays the assigned clip once at full volume, but only for objects named
 * "eTank(Clone)".
 */
using UnityEngine;

[System.Serializable]
public class choppersound : MonoBehaviour {

	public AudioClip sound;

	public void Start () {
		if (gameObject.name.Equals("eTank(Clone)"))
		{
			GetComponent<AudioSource>().volume=1;
			GetComponent<AudioSource>().PlayOneShot(sound);}
	
	}
	
	public void Update () {
	
	}
}
