using System;

/// <summary>
/// How an animation event (a clip of frames) plays: once forward, looped, or backwards.
/// Bit flags, so a loop can run backwards (EVENT_LOOP | EVENT_REVERSE).
/// </summary>
[Flags]
public enum AnimationFlags
{
	EVENT_ONCE = 0,
	EVENT_LOOP = (1 << 0),
	EVENT_REVERSE = (1 << 1)
}
