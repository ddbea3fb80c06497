/// <summary>
/// Phases of an idle cycle, from going idle back to ready.
/// </summary>
public enum IdleStatus
{
	PlayingIdle,
	GoingIdle,
	GoingReady,
	Ready
}
