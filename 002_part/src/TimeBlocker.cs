using UnityEngine;

/// <summary>
/// Holds the cutscene for a number of seconds of game time.
/// </summary>
public class TimeBlocker : Cutscene
{
	/// <summary>
	/// Seconds to wait.
	/// </summary>
	protected float Duration;

	/// <summary>
	/// Game time at the start.
	/// </summary>
	protected float startTime;

	public TimeBlocker(float seconds) : this(-1, seconds)
	{
	}

	public TimeBlocker(int id, float seconds) : base(id, CutsceneFlags.Blocker)
	{
		this.Duration = seconds;
	}

	public override void Start()
	{
		this.startTime = Time.time;
		this.IsPlaying = !this.IsFastForward && this.Duration > 0f;
	}

	public override void FastForward()
	{
		this.IsPlaying = false;
	}

	public override bool Update()
	{
		if (this.IsPlaying && Time.time - this.startTime >= this.Duration)
		{
			this.IsPlaying = false;
		}
		return this.IsPlaying;
	}
}
