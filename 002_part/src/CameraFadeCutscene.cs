using UnityEngine;

/// <summary>
/// Fades the screen with the location's FadeEffect (the mask around the followed NPC) in or out,
/// optionally to a given mask scale, and ends when the fade has finished.
/// </summary>
public class CameraFadeCutscene : Cutscene
{
	/// <summary>
	/// Seconds a FadeEffect fade takes; the step ends then at the latest.
	/// </summary>
	public const float FadeTime = 2f;

	protected FadeType Type;

	/// <summary>
	/// Mask scale to fade to; below 0 the effect's own.
	/// </summary>
	protected float TargetScale = -1f;

	protected FadeEffect fade;
	protected float elapsed;

	public CameraFadeCutscene(FadeType type) : this(-1, type, CutsceneFlags.Blocker)
	{
	}

	public CameraFadeCutscene(FadeType type, CutsceneFlags flags) : this(-1, type, flags)
	{
	}

	public CameraFadeCutscene(FadeType type, float targetScale) : this(-1, type, CutsceneFlags.Blocker, targetScale)
	{
	}

	public CameraFadeCutscene(FadeType type, CutsceneFlags flags, float targetScale) : this(-1, type, flags, targetScale)
	{
	}

	public CameraFadeCutscene(int id, FadeType type) : this(id, type, CutsceneFlags.Blocker)
	{
	}

	public CameraFadeCutscene(int id, FadeType type, CutsceneFlags flags) : base(id, flags)
	{
		this.Type = type;
	}

	public CameraFadeCutscene(int id, FadeType type, CutsceneFlags flags, float targetScale) : this(id, type, flags)
	{
		this.TargetScale = targetScale;
	}

	public override void Start()
	{
		this.elapsed = 0f;
		this.IsPlaying = false;
		this.fade = AdventureManager.Instance.CurrentScene.FadeEffectScript;
		if (this.fade == null)
		{
			return;
		}
		this.fade.Initialize();

		if ((this.Type & FadeType.FadeIn) == FadeType.FadeIn)
		{
			// A mask that is not shown has nothing to open.
			if (!this.fade.gameObject.active)
			{
				return;
			}
			if (this.TargetScale >= 0f)
				this.fade.FadeIn(this.TargetScale);
			else
				this.fade.FadeIn();
		}
		else
		{
			if (this.TargetScale >= 0f)
				this.fade.FadeOut(this.TargetScale);
			else
				this.fade.FadeOut();
		}

		// Fast-forwarding starts the fade but does not wait for it.
		if (!this.IsFastForward)
		{
			this.fade.Finished += this.OnFadeFinished;
			this.IsPlaying = true;
		}
	}

	private void OnFadeFinished(FadeEffect effect)
	{
		this.End();
	}

	private void End()
	{
		if (this.fade != null)
		{
			this.fade.Finished -= this.OnFadeFinished;
		}
		this.IsPlaying = false;
	}

	public override void FastForward()
	{
		this.End();
	}

	public override void Stop()
	{
		this.End();
	}

	public override bool Update()
	{
		if (this.IsPlaying)
		{
			this.elapsed += Time.deltaTime;
			// In case the effect was switched off before it told its end.
			if (this.elapsed > FadeTime + 0.5f)
			{
				this.End();
			}
		}
		return this.IsPlaying;
	}
}
