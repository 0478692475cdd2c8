using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

/// <summary>
/// Names the three axes a constraint can lock to; nothing in these scripts reads them.
/// </summary>
[Serializable]
public enum ConstraintAxis
{
	X,
	Y,
	Z
}
