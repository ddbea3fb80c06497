/*
 * Progress bar direction held as values 0 to 3 for bottom, up, left and right.
 */
using UnityEngine;
using System;

[Flags]
public enum ProgressBarFlags
{
	BOTTOM 	= (0 << 0),
	UP		= (1 << 0),
	LEFT 	= (2 << 0),
	RIGHT 	= (3 << 0)
}
