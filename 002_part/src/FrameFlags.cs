/*
 * Bit flags for the winding order of a frame, with counter-clockwise as 1 and clockwise as 2.
 */
using UnityEngine;
using System;

[Flags]
public enum FrameFlags
{
	WindingCCW = (1 << 0),
	WindingCW = (1 << 1)
}
