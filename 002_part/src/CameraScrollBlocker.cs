using UnityEngine;

/// <summary>
/// Holds the cutscene while the camera scrolls to its target (after the hero was moved away, as
/// through a door), for at most the given seconds.
/// </summary>
public class CameraScrollBlocker : Cutscene
{
	/// <summary>
	/// Distance at which the camera counts as arrived.
	/// </summary>
	public const float ArrivalDistance = 0.5f;

	/// <summary>
	/// The longest wait in seconds.
	/// </summary>
	protected float MaxTime;

	protected float elapsed;
	protected Camera2D cam;

	public CameraScrollBlocker(float maxTime) : base(-1, CutsceneFlags.Blocker)
	{
		this.MaxTime = maxTime;
	}

	public override void Start()
	{
		this.cam = AdventureManager.Instance.CurrentScene.Cam2D;
		this.elapsed = 0f;
		this.IsPlaying = !this.IsFastForward && this.cam != null && this.cam.enabled && this.cam.Target != null;
	}

	public override void FastForward()
	{
		this.IsPlaying = false;
	}

	public override bool Update()
	{
		if (this.IsPlaying)
		{
			this.elapsed += Time.deltaTime;
			// Where the camera is heading: its target, kept inside the scene.
			Vector3 goal = this.cam.ValidateTargetVector(this.cam.TargetPosition, this.cam.camera.orthographicSize);
			Vector3 offset = goal - this.cam.transform.localPosition;
			offset.z = 0f;
			if (this.elapsed >= this.MaxTime || offset.magnitude < ArrivalDistance)
			{
				this.IsPlaying = false;
			}
		}
		return this.IsPlaying;
	}
}
