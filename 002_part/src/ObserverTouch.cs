using UnityEngine;

/// <summary>
/// One press of the pointer as DragObserver follows it: the collider it landed on and the raycast
/// hit there, its state, and LastPos, the pointer's latest world point at the depth of that hit.
/// </summary>
public class ObserverTouch
{
	public ObserverCollider TouchCollider;
	public RaycastHit Hit;
	public Vector3 LastPos;
	public FingerState State = FingerState.FingerDown;
	public Camera TouchCamera;
	public Vector3 StartScreenPos;

	public ObserverTouch(ObserverCollider collider, RaycastHit hit, Camera camera, Vector3 screenPos)
	{
		TouchCollider = collider;
		Hit = hit;
		LastPos = hit.point;
		TouchCamera = camera;
		StartScreenPos = screenPos;
	}

	/// <summary>
	/// Follows the pointer to a new screen point, keeping the depth of the first hit.
	/// </summary>
	public void MoveTo(Vector3 screenPos)
	{
		LastPos = TouchCamera.ScreenPointToRay(screenPos).GetPoint(Hit.distance);
	}
}
