using UnityEngine;

/// <summary>
/// Class fades the material alpha of an object.
/// </summary>
public class FadeCutscene : Cutscene
{
	/// <summary>
	/// AdventureObject to fade.
	/// </summary>
	protected GameObject gameObject;

	/// <summary>
	/// Fade speed.
	/// </summary>
	protected float speed;

	/// <summary>
	/// Contains ease function to use.
	/// </summary>
	protected EaseFloat easeFunc;

	/// <summary>
	/// Elapsed timer.
	/// </summary>
	protected float elapsed;

	/// <summary>
	/// Target value.
	/// </summary>
	protected float target;

	/// <summary>
	/// Initial value.
	/// </summary>
	protected float startVal;

	/// <summary>
	/// Change. 
	/// </summary>
	protected float delta;

	/// <summary>
	/// Duration in seconds.
	/// </summary>
	protected float duration;

	/// <summary>
	/// Contains sharedMaterial for fading.
	/// </summary>
	protected Material mat;

	/// <summary>
	/// Contains clr.
	/// </summary>
	protected Color clr;

	/// <summary>
	/// Constructor.
	/// </summary>
	public FadeCutscene(int id, int objectIdx, float speed, float dur, float target, Ease ease, CutsceneFlags flags) : base(id, flags)
	{
		this.gameObject = AdventureManager.Instance.CurrentScene.SceneObjects[objectIdx];
		this.speed = speed;
		this.target = target;
		this.duration = dur;
		this.easeFunc = Animate.FloatDelegates[(int)ease];
	}

	/// <summary>
	/// Called by Unity.
	/// </summary>
	public override void Start()
	{
		// sharedMaterial is changed directly, so every object using this material fades together.
		this.mat = this.gameObject.renderer.sharedMaterial;
		this.elapsed = 0.0f;
		this.clr = this.mat.color;
		this.startVal = this.clr.a;
		// Starts from the current alpha, so a second run fades from wherever the last one left it.
		this.delta = this.target - this.clr.a;

		this.IsPlaying = true;
	}

	/// <summary>
	/// This methods forwards currently playing
	/// cutscene.
	/// </summary>
	public override void FastForward()
	{
		// The next Update sets elapsed past duration only if it adds time; with zero deltaTime the
		// fade stops one frame later.
		this.elapsed = this.duration;
	}

	/// <summary>
	/// This method updates cutscene.
	/// </summary>
	public override bool Update()
	{
		this.elapsed += Time.deltaTime;
		// Past the end the exact target is written so easing rounding can't leave the alpha
		// slightly off.
		if (this.elapsed > this.duration)
		{
			this.clr.a = this.target;
			this.IsPlaying = false;
		}
		else
		{
			this.clr.a = this.easeFunc(this.elapsed, this.startVal, this.delta, this.duration);
		}
		this.mat.color = this.clr;
		return this.IsPlaying;
	}
}
