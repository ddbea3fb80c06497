using UnityEngine;

/// <summary>
/// The footstep marks shown where the hero was sent to walk: SetPosition places them at the target
/// moved by the scene's displacement (SetFootstepValue) and shows them.
/// </summary>
public class Footsteps : MonoBehaviour
{
	protected Vector3 displacement;

	public void SetFootstepValue(Vector3 value)
	{
		displacement = value;
	}

	public void SetPosition(Vector3 target)
	{
		transform.position = target + displacement;
		if (renderer != null)
			renderer.enabled = true;
	}
}
