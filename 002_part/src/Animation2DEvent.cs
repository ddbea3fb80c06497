using System;

/// <summary>
/// One animation event of an AnimationAsset: a clip of frames with its frame rate and play flags.
/// </summary>
[Serializable]
public class Animation2DEvent
{
	public float Fps;
	public AnimationFlags Flags;
	public Animation2DFrame[] Frames;

	public Animation2DEvent(float fps, AnimationFlags flags, Animation2DFrame[] frames)
	{
		Fps = fps;
		Flags = flags;
		Frames = frames;
	}
}
