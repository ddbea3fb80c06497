/// <summary>
/// Walk outcomes. Failed is -1, and the other kinds count up from Normal at 0.
/// </summary>
public enum WalkType
{
	Failed = -1,
	Normal = 0,
	Gate = 1,
	Redirector = 2,
	ColliderRedirector = 3,
	ThroughGate = 4,
	
	FindClosestOnScreen = 5,
	
}
