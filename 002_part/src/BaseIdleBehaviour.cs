using UnityEngine;

/// <summary>
/// Base of the components that play an NPC's idle. Setting Status asks for a change
/// (GoingIdle, GoingReady); the behaviour moves on to PlayingIdle or Ready when it is there.
/// </summary>
public class BaseIdleBehaviour : MonoBehaviour
{
	protected IdleStatus status = IdleStatus.Ready;

	public IdleStatus Status
	{
		get { return status; }
		set { SetIdleStatus(value); }
	}

	/// <summary>
	/// Called on each change asked through Status. With nothing to play the change is done at once.
	/// </summary>
	public virtual void SetIdleStatus(IdleStatus newStatus)
	{
		if (newStatus == IdleStatus.GoingIdle)
			status = IdleStatus.PlayingIdle;
		else if (newStatus == IdleStatus.GoingReady)
			status = IdleStatus.Ready;
		else
			status = newStatus;
	}
}
