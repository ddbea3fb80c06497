using UnityEngine;

/// <summary>
/// Class plays Kretes rock throw.
/// </summary>
public class KretesThrowRockCutscene : Cutscene
{
	/// <summary>
	/// Reference to rock to throw.
	/// </summary>
	protected GameObject Rock;

	/// <summary>
	/// Contains event name.
	/// </summary>
	protected string eventName;

	/// <summary>
	/// Contains state of throw.
	/// </summary>
	protected ThrowState state;

	/// <summary>
	/// Contains animation.
	/// </summary>
	protected AnimationState throwState;

	/// <summary>
	/// Trail to turn off.
	/// </summary>
	protected TrailRenderer trail;

	/// <summary>
	/// Contains particle emitter.
	/// </summary>
	protected ParticleEmitter emmiter;

	/// <summary>
	/// Constructor.
	/// </summary>
	public KretesThrowRockCutscene(int id, CutsceneFlags flags, int rockIdx, int oknoId) : base(id, flags)
	{
		this.Rock = AdventureManager.Instance.CurrentScene.SceneObjects[rockIdx];
		// The animation clip name is built from the id passed in.
		this.eventName = "wi_okno_" + oknoId;
		this.trail = this.Rock.GetComponent<TrailRenderer>();
		this.emmiter = this.Rock.transform.GetChild(0).GetComponent<ParticleEmitter>();
	}

	/// <summary>
	/// Constructor.
	/// </summary>
	public KretesThrowRockCutscene(int id, int rockIdx, int oknoId) : this(id, CutsceneFlags.Blocker, rockIdx, oknoId)
	{
	}

	/// <summary>
	/// Constructor.
	/// </summary>
	public KretesThrowRockCutscene(CutsceneFlags flags, int rockIdx, int oknoId) : this(-1, flags, rockIdx, oknoId)
	{
	}

	/// <summary>
	/// Constructor.
	/// </summary>
	public KretesThrowRockCutscene(int rockIdx, int oknoId) : this(CutsceneFlags.Blocker, rockIdx, oknoId)
	{
	}

	public override void Start()
	{
		this.Rock.renderer.enabled = true;
		// ClampForever keeps normalizedTime at or above 1 after the end, which the Throw check
		// relies on.
		this.Rock.animation.wrapMode = WrapMode.ClampForever;
		this.emmiter.ClearParticles();
		this.trail.enabled = true;
		this.throwState = this.Rock.animation[this.eventName];
		// Rewind makes a second throw start from the first frame and not from the clamped end.
		this.Rock.animation.Rewind(this.eventName);
		this.Rock.animation.Play(this.eventName);
		this.state = ThrowState.Throw;
	}

	public override bool Update()
	{
		switch (this.state)
		{
			case ThrowState.Throw:
				// When the flight ends the rock is hidden and the particles take over.
				if (this.throwState.normalizedTime >= 1.0f)
				{
					this.Rock.renderer.enabled = false;
					this.emmiter.Emit();
					this.state = ThrowState.Particle;
				}
				break;
			case ThrowState.Particle:
				// Waits until every emitted particle is gone before ending.
				if (this.emmiter.particleCount == 0)
				{
					this.Rock.renderer.enabled = false;
					this.state = ThrowState.Finished;
					this.emmiter.ClearParticles();
					this.trail.enabled = false;
				}
				break;
		}

		// The step ends once the particles have died out and the trail is off.
		this.IsPlaying = this.state != ThrowState.Finished;
		return this.IsPlaying;
	}
}
