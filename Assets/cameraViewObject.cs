/*
 * Orbits this object around the world origin in response to mouse drags, unless the pointer is
 * over a GUITexture under guiObject. Drag input accumulates into rotationVelocity. Each frame that
 * velocity shifts the height and yaw, then decays toward zero, so the motion coasts on after the
 * button is released. Height is clamped to 0..5, and the view always faces (0,1,0).
 */
using System;
using UnityEngine;

[Serializable]
public class cameraViewObject : MonoBehaviour
{
	public GameObject guiObject;
	Vector2 rotationVelocity = new Vector2();
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		bool pointerOverGui = false;
		if (guiObject != null)
		{
			GUITexture[] components = guiObject.GetComponentsInChildren<GUITexture>();
			for (int counter = 0; counter < components.Length; counter++)
			{
				GUITexture component = components[counter];
				if (component.HitTest(Input.mousePosition))
				{
					pointerOverGui = true;
				}
			}
		}
		if (!(pointerOverGui))
		{
			if (Input.GetMouseButton(0) || Input.GetMouseButton(1))
			{
				// Raising the horizontal delta to the power 1.5, with its sign kept, boosts fast
				// drags more than slow ones: a delta of 4 adds 8, a delta of 0.25 adds 0.125.
				rotationVelocity.x = rotationVelocity.x + Mathf.Pow(Mathf.Abs(Input.GetAxis("Mouse X")),1.5f) * Mathf.Sign(Input.GetAxis("Mouse X"));
				rotationVelocity.y = rotationVelocity.y - Input.GetAxis("Mouse Y") * 0.04f;
			}
		}
		Vector3 position = transform.position;
		position.y = position.y + rotationVelocity.y;
		transform.position = position;
		transform.RotateAround(Vector3.zero, Vector3.up, rotationVelocity.x);
		// A lerp factor of deltaTime*10 removes about a sixth of the velocity per frame at 60 fps.
		rotationVelocity = Vector2.Lerp(rotationVelocity, Vector2.zero, Time.deltaTime * 10);
		position = transform.position;
		position.y = Mathf.Clamp(position.y, 0, 5);
		transform.position = position;
		transform.LookAt(new Vector3(0,1,0));
	}
	
	public virtual void Main()
	{
	}
}
