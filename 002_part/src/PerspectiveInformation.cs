using System;
using UnityEngine;

/// <summary>
/// How an NPC shrinks with depth: PerspectiveSize holds the near and far depth (z), and
/// ScalingTargetSize the NPC's size at the near and at the far depth (see PerspectiveCorrection).
/// </summary>
[Serializable]
public class PerspectiveInformation
{
	public Vector2 PerspectiveSize;
	public Vector2 ScalingTargetSize;

	public void CopyProperties(PerspectiveInformation other)
	{
		PerspectiveSize = other.PerspectiveSize;
		ScalingTargetSize = other.ScalingTargetSize;
	}
}
