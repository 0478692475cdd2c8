using UnityEngine;

/// <summary>
/// The menu's state, shared through static flags: the game opens at home with no run.
/// </summary>
[System.Serializable]
public class PONMenu : MonoBehaviour {

	[System.NonSerialized]
	public static bool home = true;
	[System.NonSerialized]
	public static bool playing = false;
	[System.NonSerialized]
	public static bool first = false;
	[System.NonSerialized]
	public static bool clearing = false;
	[System.NonSerialized]
	public static bool backhomeswitch = false;

	public void Update () {
		// clearing stays true for one frame only, as pause1's own; backhomeswitch brings the game
		// home with the run over.
		clearing = false;
		if(backhomeswitch)
		{
			backhomeswitch = false;
			home = true;
			playing = false;
			first = false;
		}
	}
}
