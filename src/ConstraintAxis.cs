/*
 * Names the three world axes, numbered 0 to 2 for X, Y and Z.
 */
using UnityEngine;

public enum ConstraintAxis
{
	X = 0,
	Y = 1,
	Z = 2
}
