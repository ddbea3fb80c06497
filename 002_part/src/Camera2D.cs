using System;
using UnityEngine;

/// <summary>
/// The scene camera's logic, on the main camera: it follows a target (the hero), smoothly or at
/// once, keeping the view inside the scene's bounds. MinCamera and MaxCamera bound the camera's
/// local x and y at the zoom (orthographic size) of the last RecalculateCamera, which works them
/// out from the Scene plane; ValidateTargetVector keeps a point within them for any zoom.
/// HintUI and cutscenes place the camera themselves through AnimateCamera.
/// </summary>
public class Camera2D : MonoBehaviour
{
	/// <summary>
	/// A picture plane of the scene and how it moves with the camera.
	/// </summary>
	[Serializable]
	public class MovingPlane
	{
		public Transform PlaneTransform;
		public MovingPlaneType PlanyType;
	}

	public MovingPlane[] Planes;
	public Vector2 MinCamera = new Vector2(float.NegativeInfinity, float.NegativeInfinity);
	public Vector2 MaxCamera = new Vector2(float.PositiveInfinity, float.PositiveInfinity);

	/// <summary>
	/// How fast the camera closes on its target: the part of the way covered each second.
	/// </summary>
	public float FollowSpeed = 3f;

	public Transform Target { get; set; }

	/// <summary>
	/// The zoom that MinCamera and MaxCamera were worked out for.
	/// </summary>
	protected float boundsZoom = -1f;

	/// <summary>
	/// The target's point in the camera's local space, at the camera's depth.
	/// </summary>
	public Vector3 TargetPosition
	{
		get
		{
			Vector3 p = transform.parent != null ? transform.parent.InverseTransformPoint(Target.position) : Target.position;
			p.z = transform.localPosition.z;
			return p;
		}
	}

	void Start()
	{
		RecalculateCamera();
	}

	public void SetCameraFollowTarget(Transform target)
	{
		SetCameraFollowTarget(target, false);
	}

	public void SetCameraFollowTarget(Transform target, bool immediately)
	{
		Target = target;
		if (immediately)
			SetCameraNow();
	}

	/// <summary>
	/// Puts the camera on its target at once.
	/// </summary>
	public void SetCameraNow()
	{
		if (Target != null)
			AnimateCamera(ValidateTargetVector(TargetPosition, camera.orthographicSize));
	}

	public void ForceUpdate()
	{
		SetCameraNow();
	}

	public void AnimateCamera(Vector3 localPosition)
	{
		transform.localPosition = localPosition;
	}

	/// <summary>
	/// The point moved inside the bounds that the camera has at the given zoom; when the scene is
	/// narrower than the view, its middle.
	/// </summary>
	public Vector3 ValidateTargetVector(Vector3 target, float zoom)
	{
		float dy = (boundsZoom > 0f ? boundsZoom : camera.orthographicSize) - zoom, dx = dy * camera.aspect;
		target.x = Limit(target.x, MinCamera.x - dx, MaxCamera.x + dx);
		target.y = Limit(target.y, MinCamera.y - dy, MaxCamera.y + dy);
		return target;
	}

	static float Limit(float value, float min, float max)
	{
		return min > max ? (min + max) / 2f : Mathf.Clamp(value, min, max);
	}

	/// <summary>
	/// Bounds the camera by the Scene plane (its renderer's or collider's box), so that the view at
	/// the current zoom stays on it. Without one the bounds stay as they are.
	/// </summary>
	public void RecalculateCamera()
	{
		boundsZoom = camera.orthographicSize;
		if (Planes == null)
			return;
		foreach (MovingPlane plane in Planes)
		{
			if (plane == null || plane.PlanyType != MovingPlaneType.Scene || plane.PlaneTransform == null)
				continue;
			Bounds b;
			if (plane.PlaneTransform.renderer != null)
				b = plane.PlaneTransform.renderer.bounds;
			else if (plane.PlaneTransform.collider != null)
				b = plane.PlaneTransform.collider.bounds;
			else
				continue;
			Vector3 min = transform.parent != null ? transform.parent.InverseTransformPoint(b.min) : b.min;
			Vector3 max = transform.parent != null ? transform.parent.InverseTransformPoint(b.max) : b.max;
			float h = camera.orthographicSize, w = h * camera.aspect;
			MinCamera = new Vector2(Mathf.Min(min.x, max.x) + w, Mathf.Min(min.y, max.y) + h);
			MaxCamera = new Vector2(Mathf.Max(min.x, max.x) - w, Mathf.Max(min.y, max.y) - h);
			return;
		}
	}

	void LateUpdate()
	{
		if (Target == null)
			return;
		Vector3 goal = ValidateTargetVector(TargetPosition, camera.orthographicSize);
		AnimateCamera(Vector3.Lerp(transform.localPosition, goal, FollowSpeed * Time.deltaTime));
	}
}
