using UnityEngine;

/// <summary>
/// Plays a sound event with its subtitle and ends with it: once the sound is over the subtitle
/// stays for the time the subtitles give, then it is hidden. A speech step also has the speaker
/// move the lips (the NPC's additive "talk" clip) while the sound plays.
/// </summary>
public class SoundEventCutscene : Cutscene
{
	/// <summary>
	/// The clip every speaking model loops over its other clips while it talks.
	/// </summary>
	public const string TalkClip = "talk";

	protected int EventId;

	/// <summary>
	/// Who speaks; None for a sound without a speaker.
	/// </summary>
	protected AdventureItemType Speaker = AdventureItemType.None;

	protected bool soundPlaying;
	protected bool subtitleShown;
	protected float subtitleWait;
	protected float elapsed;
	protected Animation talkAnimation;

	public SoundEventCutscene(int eventId) : this(-1, eventId, CutsceneFlags.Default)
	{
	}

	public SoundEventCutscene(int eventId, CutsceneFlags flags) : this(-1, eventId, flags)
	{
	}

	public SoundEventCutscene(int id, int eventId) : this(id, eventId, CutsceneFlags.Default)
	{
	}

	public SoundEventCutscene(int id, int eventId, CutsceneFlags flags) : base(id, flags)
	{
		this.EventId = eventId;
	}

	/// <summary>
	/// A line spoken by an NPC.
	/// </summary>
	public SoundEventCutscene(int id, AdventureItemType speaker, int eventId, CutsceneFlags flags) : this(id, eventId, flags)
	{
		this.Speaker = speaker;
	}

	public override void Start()
	{
		this.IsPlaying = false;
		this.soundPlaying = false;
		this.subtitleShown = false;
		this.subtitleWait = 0f;
		this.elapsed = 0f;
		if (this.IsFastForward || SoundSystem.Instance.PlayEvent(this.EventId) == null)
		{
			return;
		}

		this.IsPlaying = true;
		this.soundPlaying = true;
		this.subtitleWait = SubtitlesManager.ShowSubtitle(this.EventId);
		this.subtitleShown = true;

		this.talkAnimation = null;
		if (this.Speaker != AdventureItemType.None)
		{
			AdventureNPC npc = AdventureManager.Instance.GetAdventureNPC(this.Speaker);
			if (npc != null && npc.NPCAnimation != null && npc.NPCAnimation[TalkClip] != null)
			{
				this.talkAnimation = npc.NPCAnimation;
				this.talkAnimation.Blend(TalkClip, 1f, 0.2f);
			}
		}
	}

	/// <summary>
	/// The sound is over: the speaker stops talking.
	/// </summary>
	private void EndSound()
	{
		this.soundPlaying = false;
		this.elapsed = 0f;
		if (this.talkAnimation != null)
		{
			this.talkAnimation.Blend(TalkClip, 0f, 0.2f);
			this.talkAnimation = null;
		}
	}

	private void HideSubtitle()
	{
		if (this.subtitleShown)
		{
			this.subtitleShown = false;
			SubtitlesManager.HideSubtitle(this.EventId);
		}
	}

	public override void Stop()
	{
		if (this.IsPlaying)
		{
			if (this.soundPlaying)
			{
				SoundSystem.Instance.StopEvent(this.EventId);
				this.EndSound();
			}
			this.HideSubtitle();
			this.IsPlaying = false;
		}
	}

	public override void FastForward()
	{
		this.Stop();
	}

	public override bool Update()
	{
		if (this.IsPlaying)
		{
			if (this.soundPlaying)
			{
				if (!SoundSystem.Instance.IsPlaying(this.EventId))
				{
					this.EndSound();
				}
			}
			else
			{
				this.elapsed += Time.deltaTime;
				if (this.elapsed >= this.subtitleWait)
				{
					this.HideSubtitle();
					this.IsPlaying = false;
				}
			}
		}
		return this.IsPlaying;
	}
}
