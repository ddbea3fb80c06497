using System;
using UnityEngine;

/// <summary>
/// One frame of an animation event: its picture's rectangle in points about the frame's anchor
/// (y up, so a picture below its anchor has a negative y). The picture itself is blank here.
/// </summary>
[Serializable]
public class Animation2DFrame
{
	public Rect ptRect;

	public Animation2DFrame(
		int materialIdx,
		string name,
		int opacity,
		float scaleX,
		float scaleY,
		float angle,
		int anchorX,
		int anchorY,
		string wavName,
		int positionX,
		int positionY,
		int frameWidth,
		int frameHeight,
		float oryginalWidth,
		float oryginalHeight,
		float left,
		float top)
	{
		ptRect = new Rect(positionX - anchorX, anchorY - positionY, frameWidth, frameHeight);
	}
}
