/*
 * Sets the GUIText font size to a twelfth of the screen width; 960 pixels gives 80.
 */
using System;
using UnityEngine;

[Serializable]
public class textsize : MonoBehaviour
{
	public virtual void Start()
	{
		gameObject.guiElement.guiText.fontSize = Screen.width / 12;
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
	}
}
