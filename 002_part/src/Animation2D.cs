using System;
using UnityEngine;

/// <summary>
/// Plays the events (clips of frames) of its AnimationAsset on a 2D object: steps through the
/// current event's frames at the event's frame rate as frames pass, loops, stops or runs backwards
/// by its flags, and reports the current event and frame. The art is blank. The editor made the
/// asset; where none came with the object, or it lacks an asked event or frame, the clip is built
/// in its plainest form: a few blank frames, grown to any frame asked for.
/// </summary>
public class Animation2D : MonoBehaviour
{
	private const int BlankFrames = 4;
	private const float BlankFps = 12f;

	public AnimationAsset EventsAsset;

	public int CurrentEvent { get; private set; }
	public int CurrentFrame { get; private set; }
	public bool IsPlaying { get; private set; }

	private AnimationFlags playFlags;
	private float speed = 1f;
	// Frames passed since the current frame was shown, in frames.
	private float frameTime;

	/// <summary>
	/// Makes the frames ready to show; the engine built the object's mesh here.
	/// </summary>
	public void InitAnimationMesh()
	{
		EventAt(CurrentEvent, CurrentFrame);
	}

	/// <summary>
	/// Plays the current event again from its start.
	/// </summary>
	public void Play()
	{
		Play(CurrentEvent);
	}

	/// <summary>
	/// Plays the current event again from its start at speed times its frame rate.
	/// </summary>
	public void Play(float speed)
	{
		Play(CurrentEvent, 0, speed, EventAt(CurrentEvent, 0).Flags);
	}

	public void Play(int evt)
	{
		Play(evt, EventAt(evt, 0).Flags);
	}

	/// <summary>
	/// Backwards flags start at the last frame.
	/// </summary>
	public void Play(int evt, AnimationFlags flags)
	{
		int frame = (flags & AnimationFlags.EVENT_REVERSE) != 0 ? EventAt(evt, 0).Frames.Length - 1 : 0;
		Play(evt, frame, 1f, flags);
	}

	public void Play(int evt, int frame)
	{
		Play(evt, frame, 1f, EventAt(evt, frame).Flags);
	}

	/// <summary>
	/// Plays event evt from frame at speed times its frame rate, as flags say.
	/// </summary>
	public void Play(int evt, int frame, float speed, AnimationFlags flags)
	{
		SetFrame(evt, frame, true);
		this.speed = speed;
		playFlags = flags;
		IsPlaying = true;
	}

	/// <summary>
	/// Stops on the frame shown.
	/// </summary>
	public void Stop()
	{
		IsPlaying = false;
	}

	/// <summary>
	/// Shows the current frame again (after InitAnimationMesh on a copy).
	/// </summary>
	public void SetFrame()
	{
		SetFrame(CurrentEvent, CurrentFrame, true);
	}

	public void SetFrame(int frame)
	{
		SetFrame(CurrentEvent, frame, true);
	}

	public void SetFrame(int evt, int frame)
	{
		SetFrame(evt, frame, true);
	}

	/// <summary>
	/// Jumps to frame of event evt; with stop false a playing animation plays on from there.
	/// </summary>
	public void SetFrame(int evt, int frame, bool stop)
	{
		EventAt(evt, frame);
		CurrentEvent = evt;
		CurrentFrame = frame;
		frameTime = 0f;
		if (stop)
			IsPlaying = false;
	}

	/// <summary>
	/// Shows the current event as a bar filled to progress (0 to 1): the frame at that part of
	/// the event.
	/// </summary>
	public void SetProgress(float progress)
	{
		SetProgress(progress, ProgressBarFlags.BOTTOM);
	}

	/// <summary>
	/// The side the bar fills from only changes the picture, which is blank here.
	/// </summary>
	public void SetProgress(float progress, ProgressBarFlags flags)
	{
		int last = EventAt(CurrentEvent, 0).Frames.Length - 1;
		SetFrame(CurrentEvent, Mathf.RoundToInt(Mathf.Clamp01(progress) * last), true);
	}

	void Update()
	{
		if (!IsPlaying)
			return;

		Animation2DEvent ev = EventAt(CurrentEvent, CurrentFrame);
		frameTime += Time.deltaTime * speed * ev.Fps;
		while (IsPlaying && frameTime >= 1f)
		{
			frameTime -= 1f;
			Step(ev);
		}
	}

	// One frame on (or back); at the end a loop starts over, anything else stops there.
	private void Step(Animation2DEvent ev)
	{
		bool reverse = (playFlags & AnimationFlags.EVENT_REVERSE) != 0;
		int next = CurrentFrame + (reverse ? -1 : 1);
		if (next >= 0 && next < ev.Frames.Length)
			CurrentFrame = next;
		else if ((playFlags & AnimationFlags.EVENT_LOOP) != 0)
			CurrentFrame = reverse ? ev.Frames.Length - 1 : 0;
		else
			IsPlaying = false;
	}

	// The event evt, with frame among its frames: what the asset lacks is built blank, a new event
	// with a few frames.
	private Animation2DEvent EventAt(int evt, int frame)
	{
		if (EventsAsset == null)
			EventsAsset = new AnimationAsset();
		if (EventsAsset.Events == null)
			EventsAsset.Events = new Animation2DEvent[0];

		for (int i = EventsAsset.Events.Length; i <= evt; i++)
		{
			Array.Resize(ref EventsAsset.Events, i + 1);
			EventsAsset.Events[i] = new Animation2DEvent(BlankFps, AnimationFlags.EVENT_ONCE, BlankFramesOf(new Animation2DFrame[0], BlankFrames));
		}

		Animation2DEvent ev = EventsAsset[evt];
		if (frame >= ev.Frames.Length)
			ev.Frames = BlankFramesOf(ev.Frames, frame + 1);
		return ev;
	}

	// frames grown with blank frames to count.
	private static Animation2DFrame[] BlankFramesOf(Animation2DFrame[] frames, int count)
	{
		int had = frames.Length;
		Array.Resize(ref frames, count);
		for (int i = had; i < count; i++)
			frames[i] = new Animation2DFrame(0, "", 255, 1f, 1f, 0f, 0, 0, null, 0, 0, 0, 0, 0f, 0f, 0f, 0f);
		return frames;
	}
}
