/*
 * Declares a serializable enum naming the three axes X, Y and Z.
 */
using System;
using UnityEngine;

[Serializable]
public enum ConstraintAxis
{
	X,
	Y,
	Z
}
