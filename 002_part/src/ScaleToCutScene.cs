using UnityEngine;

/// <summary>
/// Scales an object to a local scale. Speed is the part of the change made per second: 0.5 takes
/// two seconds whatever the sizes.
/// </summary>
public class ScaleToCutScene : Cutscene
{
	protected Transform Source;
	protected Vector3 Destination;
	protected float Speed;

	protected Vector3 startScale;
	protected float elapsed;

	public ScaleToCutScene(int id, Transform src, Vector3 dst, float speed) : this(id, src, dst, speed, CutsceneFlags.Default)
	{
	}

	public ScaleToCutScene(int id, Transform src, Vector3 dst, float speed, CutsceneFlags flags) : base(id, flags)
	{
		this.Source = src;
		this.Destination = dst;
		this.Speed = speed;
	}

	public override void Start()
	{
		this.elapsed = 0f;
		this.startScale = this.Source.localScale;
		this.IsPlaying = true;
		if (this.IsFastForward)
		{
			this.FastForward();
		}
	}

	public override void FastForward()
	{
		this.Source.localScale = this.Destination;
		this.IsPlaying = false;
	}

	public override bool Update()
	{
		if (this.IsPlaying)
		{
			this.elapsed += Time.deltaTime * this.Speed;
			this.Source.localScale = Vector3.Lerp(this.startScale, this.Destination, this.elapsed);
			if (this.elapsed >= 1f)
			{
				this.IsPlaying = false;
			}
		}
		return this.IsPlaying;
	}
}
