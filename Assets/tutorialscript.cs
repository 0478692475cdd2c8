/*
 * Once me's "tutorial" animation stops, deactivates me; if me is named t1, it then activates t2
 * and plays t2's "tutorial" animation, chaining two screens.
 */
using System;
using UnityEngine;

[Serializable]
public class tutorialscript : MonoBehaviour
{
	public GUITexture me;
	public GUITexture t2;
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		if (!(me.gameObject.transform.animation.IsPlaying("tutorial")))
		{
			me.gameObject.active = false;
			Debug.Log("name=" + me.gameObject.transform.name);
			if (me.gameObject.transform.name == "t1")
			{
				t2.active = true;
				t2.animation.Play("tutorial");
				Debug.Log("enabling t2");
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
