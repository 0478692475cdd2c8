/*
 * Holds the run's numbers and power-up flags as static fields, so every script reads and writes
 * one copy that belongs to the class, not to the UpdaterScript component on the Menu object. The
 * component has no methods of its own. Scene.State reads some of these fields to show the run.
 */
using UnityEngine;

/// <summary>
/// The run's state, shared through static fields; the start values are those that pause1's play
/// button restores.
/// </summary>
[System.Serializable]
public class UpdaterScript : MonoBehaviour {

	[System.NonSerialized]
	public static int score = 0;
	[System.NonSerialized]
	public static int coincount = 0;
	/// <summary>
	/// Starts at 1, not 0; Scene.State prints it after the coin count, as in "coins 0 x1".
	/// </summary>
	[System.NonSerialized]
	public static int coinmultiplier = 1;
	[System.NonSerialized]
	public static float carSpeed = 5;
	[System.NonSerialized]
	public static int gap = 0;
	[System.NonSerialized]
	public static bool backwards = false;
	[System.NonSerialized]
	public static bool backwardsattacking = false;
	[System.NonSerialized]
	public static float backwardsstart = 0;
	[System.NonSerialized]
	public static float backwardsstartbackup = 0;
	[System.NonSerialized]
	public static bool jetpacking = false;
	[System.NonSerialized]
	public static bool jetfirst = true;
	[System.NonSerialized]
	public static bool doublelife = false;
	[System.NonSerialized]
	public static bool doublelifefirst = false;
	[System.NonSerialized]
	public static bool doublefirst = false;
	[System.NonSerialized]
	public static bool doublecoin = false;
	[System.NonSerialized]
	public static int previousplane = 1;
	[System.NonSerialized]
	public static int previoustwist = 1;
}
