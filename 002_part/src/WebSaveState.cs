/// <summary>
/// Web save results. OK is 0, and each other value names the condition reported.
/// </summary>
public enum WebSaveState
{
	OK = 0,
	LoginUsed = 1,
	Walk = 2,
	Item = 3,
	Door = 4,
	Hourglass = 5
}
