using UnityEngine;

/// <summary>
/// Zooms the camera: over ZoomTime seconds its size goes to the target size while it moves to
/// look at a transform, a point, or the middle of two scene objects. Zooming to a transform
/// leaves the camera following it; after a point the camera's own following goes on as before.
/// </summary>
public class CameraZoomCutscene : Cutscene
{
	/// <summary>
	/// Seconds a zoom takes.
	/// </summary>
	public const float ZoomTime = 1f;

	protected float TargetSize;
	protected Transform Target;
	protected Vector3 TargetPoint;
	protected int FirstObject = -1;
	protected int SecondObject = -1;

	protected Camera2D cam;
	protected bool camWasEnabled;
	protected float startSize;
	protected Vector3 startPos;
	protected Vector3 endPos;
	protected float elapsed;

	public CameraZoomCutscene(float size, Transform target) : base(-1, CutsceneFlags.Blocker)
	{
		this.TargetSize = size;
		this.Target = target;
	}

	public CameraZoomCutscene(float size, Vector3 point) : base(-1, CutsceneFlags.Blocker)
	{
		this.TargetSize = size;
		this.TargetPoint = point;
	}

	/// <summary>
	/// Zooms to the middle of two scene objects (indexes in SceneObjects).
	/// </summary>
	public CameraZoomCutscene(float size, int firstObject, int secondObject) : base(-1, CutsceneFlags.Blocker)
	{
		this.TargetSize = size;
		this.FirstObject = firstObject;
		this.SecondObject = secondObject;
	}

	public override void Start()
	{
		this.cam = AdventureManager.Instance.CurrentScene.Cam2D;
		if (this.cam == null || this.cam.camera == null)
		{
			this.IsPlaying = false;
			return;
		}

		Vector3 world = this.TargetPoint;
		if (this.Target != null)
		{
			world = this.Target.position;
		}
		else if (this.FirstObject >= 0)
		{
			GameObject[] objects = AdventureManager.Instance.CurrentScene.SceneObjects;
			world = (objects[this.FirstObject].transform.position + objects[this.SecondObject].transform.position) * 0.5f;
		}

		Transform camTransform = this.cam.transform;
		this.startSize = this.cam.camera.orthographicSize;
		this.startPos = camTransform.localPosition;
		Vector3 local = camTransform.parent != null ? camTransform.parent.InverseTransformPoint(world) : world;
		local.z = this.startPos.z;
		this.endPos = this.cam.ValidateTargetVector(local, this.TargetSize);

		// The camera's own following would pull against the move.
		this.camWasEnabled = this.cam.enabled;
		this.cam.enabled = false;
		this.elapsed = 0f;
		this.IsPlaying = true;

		if (this.IsFastForward)
		{
			this.Finish();
		}
	}

	public override void FastForward()
	{
		if (this.IsPlaying)
		{
			this.Finish();
		}
	}

	public override void Stop()
	{
		if (this.IsPlaying)
		{
			this.cam.enabled = this.camWasEnabled;
			this.IsPlaying = false;
		}
	}

	public override bool Update()
	{
		if (this.IsPlaying)
		{
			this.elapsed += Time.deltaTime;
			if (this.elapsed >= ZoomTime)
			{
				this.Finish();
			}
			else
			{
				// Eased: slow at both ends.
				float t = this.elapsed / ZoomTime;
				this.Apply(t * t * (3f - 2f * t));
			}
		}
		return this.IsPlaying;
	}

	private void Apply(float t)
	{
		this.cam.camera.orthographicSize = Mathf.Lerp(this.startSize, this.TargetSize, t);
		this.cam.AnimateCamera(Vector3.Lerp(this.startPos, this.endPos, t));
	}

	private void Finish()
	{
		this.Apply(1f);
		if (this.Target != null)
		{
			this.cam.Target = this.Target;
			this.cam.enabled = true;
		}
		else
		{
			this.cam.enabled = this.camWasEnabled;
		}
		this.IsPlaying = false;
	}
}
