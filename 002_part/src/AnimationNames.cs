/*
 * Animation name strings grouped under nested classes, here Kretes, so callers share one spelling.
 */
using UnityEngine;

public static class AnimationNames
{
	public static class Kretes
	{
		public static readonly string TakeGround = "take_ground";
	}
}
