/// <summary>
/// Sleep and wake states of Santiago, with Unknown at -1.
/// </summary>
public enum SantiagoState
{
	Unknown = -1,
	Waking,
	Awake,
	FallingAsleep,
	Sleeps,
	AwakeForever,
	SleepsForever
}
