using UnityEngine;

/// <summary>
/// Plays an event (clip) of one of the location's 2D animations and ends with it: as the event
/// says, forwards or backwards. Given a frame time, the frames are stepped here at that pace
/// instead of the event's own. An event below 0 is the animation's current one.
/// </summary>
public class PlayAnimation2DCutScene : Cutscene
{
	protected int AnimationIdx;
	protected int EventIdx = -1;
	protected Animation2DPlayMode Mode = Animation2DPlayMode.Normal;

	/// <summary>
	/// Seconds per frame; 0 plays at the event's own frame rate.
	/// </summary>
	protected float FrameTime;

	protected Animation2D anim;
	protected int evt;
	protected int frame;
	protected float elapsed;

	public PlayAnimation2DCutScene(int animationIdx) : this(-1, animationIdx, -1, CutsceneFlags.Default)
	{
	}

	public PlayAnimation2DCutScene(int animationIdx, CutsceneFlags flags, Animation2DPlayMode mode) : this(-1, animationIdx, -1, flags)
	{
		this.Mode = mode;
	}

	public PlayAnimation2DCutScene(int id, int animationIdx, int eventIdx, CutsceneFlags flags) : base(id, flags)
	{
		this.AnimationIdx = animationIdx;
		this.EventIdx = eventIdx;
	}

	public PlayAnimation2DCutScene(int id, int animationIdx, int eventIdx, CutsceneFlags flags, Animation2DPlayMode mode, float frameTime) : this(id, animationIdx, eventIdx, flags)
	{
		this.Mode = mode;
		this.FrameTime = frameTime;
	}

	public override void Start()
	{
		this.IsPlaying = false;
		this.anim = AdventureManager.Instance.CurrentScene.Animations[this.AnimationIdx];
		if (this.anim == null)
		{
			return;
		}
		this.evt = this.EventIdx < 0 ? this.anim.CurrentEvent : this.EventIdx;

		if (this.IsFastForward)
		{
			this.ShowEnd();
			return;
		}

		this.IsPlaying = true;
		if (this.FrameTime > 0f)
		{
			this.elapsed = 0f;
			this.frame = this.Mode == Animation2DPlayMode.Backward ? this.FrameCount() - 1 : 0;
			this.anim.SetFrame(this.evt, this.frame);
		}
		else if (this.Mode == Animation2DPlayMode.Forward)
		{
			this.anim.Play(this.evt, AnimationFlags.EVENT_ONCE);
		}
		else if (this.Mode == Animation2DPlayMode.Backward)
		{
			this.anim.Play(this.evt, AnimationFlags.EVENT_REVERSE);
		}
		else
		{
			this.anim.Play(this.evt);
		}
	}

	private int FrameCount()
	{
		AnimationAsset asset = this.anim.EventsAsset;
		if (asset == null || asset.Events == null || this.evt >= asset.Events.Length)
		{
			return 1;
		}
		return asset.Events[this.evt].Frames.Length;
	}

	/// <summary>
	/// Shows the frame the event ends on.
	/// </summary>
	private void ShowEnd()
	{
		this.anim.SetFrame(this.evt, this.Mode == Animation2DPlayMode.Backward ? 0 : this.FrameCount() - 1);
		this.IsPlaying = false;
	}

	public override void FastForward()
	{
		if (this.IsPlaying)
		{
			this.ShowEnd();
		}
	}

	public override void Stop()
	{
		if (this.IsPlaying)
		{
			this.anim.Stop();
			this.IsPlaying = false;
		}
	}

	public override bool Update()
	{
		if (!this.IsPlaying)
		{
			return false;
		}
		if (this.FrameTime <= 0f)
		{
			this.IsPlaying = this.anim.IsPlaying;
			return this.IsPlaying;
		}

		this.elapsed += Time.deltaTime;
		while (this.IsPlaying && this.elapsed >= this.FrameTime)
		{
			this.elapsed -= this.FrameTime;
			this.frame += this.Mode == Animation2DPlayMode.Backward ? -1 : 1;
			if (this.frame < 0 || this.frame >= this.FrameCount())
			{
				this.IsPlaying = false;
			}
			else
			{
				this.anim.SetFrame(this.evt, this.frame);
			}
		}
		return this.IsPlaying;
	}
}
