using UnityEngine;

/// <summary>
/// Fills one of the location's 2D animations as a progress bar (as a stream of water fills a
/// pipe) from empty to full over FillTime seconds, from the side the flags give.
/// </summary>
public class ProgressBarCutScene : Cutscene
{
	/// <summary>
	/// Seconds the bar takes to fill.
	/// </summary>
	public const float FillTime = 1f;

	protected int AnimationIdx;
	protected ProgressBarFlags BarFlags;

	protected Animation2D anim;
	protected float elapsed;

	public ProgressBarCutScene(int animationIdx, CutsceneFlags flags, ProgressBarFlags barFlags) : base(-1, flags)
	{
		this.AnimationIdx = animationIdx;
		this.BarFlags = barFlags;
	}

	public override void Start()
	{
		this.elapsed = 0f;
		this.anim = AdventureManager.Instance.CurrentScene.Animations[this.AnimationIdx];
		this.IsPlaying = this.anim != null;
		if (this.IsPlaying)
		{
			this.anim.SetProgress(0f, this.BarFlags);
			if (this.IsFastForward)
			{
				this.FastForward();
			}
		}
	}

	public override void FastForward()
	{
		if (this.IsPlaying)
		{
			this.anim.SetProgress(1f, this.BarFlags);
			this.IsPlaying = false;
		}
	}

	public override bool Update()
	{
		if (this.IsPlaying)
		{
			this.elapsed += Time.deltaTime;
			this.anim.SetProgress(this.elapsed / FillTime, this.BarFlags);
			if (this.elapsed >= FillTime)
			{
				this.IsPlaying = false;
			}
		}
		return this.IsPlaying;
	}
}
