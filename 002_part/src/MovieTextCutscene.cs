/// <summary>
/// Class plays movie text and blocks until the sound and subs are finished.
/// </summary>
public class MovieTextCutscene : Cutscene
{
	/// <summary>
	/// Contains sound event ID.
	/// </summary>
	protected int SoundEventId;

	/// <summary>
	/// Contains actual event ID.
	/// </summary>
	protected int ActualEventId;

	/// <summary>
	/// Contains sound length.
	/// </summary>
	protected float SoundLength;

	/// <summary>
	/// Contains time to wait for subtitles.
	/// </summary>
	protected float SubtitleWait;

	/// <summary>
	/// Timer for elapsed operations.
	/// </summary>
	protected float Elapsed;

	/// <summary>
	/// Contains sound event.
	/// </summary>
	protected SoundEvent sndEvent;

	/// <summary>
	/// Constructor.
	/// </summary>
	public MovieTextCutscene(int id, int soundEventId, CutsceneFlags flags) : base(id, flags)
	{
		this.SoundEventId = soundEventId;
		this.SubtitleWait = 0.0f;
		this.Initialize();
	}

	/// <summary>
	/// Constructor.
	/// </summary>
	public MovieTextCutscene(int soundEventId, CutsceneFlags flags) : this(-1, soundEventId, flags)
	{

	}

	/// <summary>
	/// Constructor.
	/// </summary>
	public MovieTextCutscene(int soundEventId, float soundLength, CutsceneFlags flags) : this(-1, soundEventId, flags)
	{
		this.SoundLength = soundLength;
	}

	/// <summary>
	/// Constructor.
	/// </summary>
	public MovieTextCutscene(int soundEventId) : this(-1, soundEventId, CutsceneFlags.Default)
	{

	}

	/// <summary>
	/// Constructor.
	/// </summary>
	public MovieTextCutscene(int id, int soundEventId) : this(id, soundEventId, CutsceneFlags.Default)
	{
		
	}

	/// <summary>
	/// Initalizes class.
	/// </summary>
	protected void Initialize()
	{
		
	}

	/// <summary>
	/// Called by Unity.
	/// </summary>
	public override void Start()
	{
		if (Debugger.CutsceneDebugger)
		{
			UnityEngine.Debug.Log("Playing sound event  " + this.SoundEventId);
		}
		this.sndEvent = SoundSystem.Instance.FindEvent(this.SoundEventId);
		this.Elapsed = 0.0f;

		if (this.IsFastForward)
		{
			this.IsPlaying = false;
			return;
		}

		if (this.sndEvent != null)
		{
			this.IsPlaying = true;
			// A length given to the constructor wins; zero means use the sound event's length.
			if (this.SoundLength == 0.0f)
			{
				this.SoundLength = this.sndEvent.Length;
			}
			this.ActualEventId = this.sndEvent.EventId;
			// The returned time is how long the subtitle stays up after the sound ends.
			this.SubtitleWait = SubtitlesManager.ShowSubtitle(this.ActualEventId);
			if (Debugger.CutsceneDebugger)
			{
				UnityEngine.Debug.Log("SOUND Length  " + this.SoundLength);
			}
		}
		else
		{
			if (Debugger.CutsceneDebugger)
			{
				UnityEngine.Debug.LogWarning("SOUND EVT NOT FOUND " + this.SoundEventId);
			}
			this.IsPlaying = false;
		}
	}

	public override void Stop()
	{
		if (this.IsPlaying)
		{
			this.Cleanup();
			this.IsPlaying = false;
		}
	}

	public override void FastForward()
	{
		// Zeroing both timers lets the next Update hide the subtitle and finish right away.
		this.Elapsed = 0.0f;
		this.SubtitleWait = 0.0f;
		Stop();
	}

	/// <summary>
	/// Hides the subtitle.
	/// </summary>
	public void Cleanup()
	{
		SubtitlesManager.HideSubtitle(this.ActualEventId);
	}

	/// <summary>
	/// Called by Unity.
	/// </summary>
	public override bool Update()
	{
		// After the sound ends, the step keeps running until the subtitle wait has also passed,
		// then hides the subtitle.
		if (!this.IsPlaying)
		{
			this.Elapsed += UnityEngine.Time.deltaTime;
			if (this.Elapsed > this.SubtitleWait)
			{
				Cleanup();
				return false;
			}
		}
		else
		{
			this.Elapsed += UnityEngine.Time.deltaTime;
			if (this.Elapsed > this.SoundLength)
			{
				// Elapsed is reset so the subtitle wait is measured from the end of the sound.
				this.Elapsed = 0.0f;
				this.IsPlaying = false;
			}
		}
		return true;
	}
}
