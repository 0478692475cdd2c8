using UnityEngine;

/// <summary>
/// The runner's gesture state, shared through static flags.
/// </summary>
[System.Serializable]
public class GestureDetection : MonoBehaviour {

	[System.NonSerialized]
	public static bool jumping = false;
	[System.NonSerialized]
	public static bool hitting = false;
}
