/// <summary>
/// Lifecycle of a manager, from uninitialized through playing and loading.
/// </summary>
public enum ManagerState
{
	Uninitialized,
	Initialized,
	Playing,
	Loading
}
