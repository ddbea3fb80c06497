using UnityEngine;

/// <summary>
/// The episode scene (Location.Epizod), between the episodes. A new game (the manager not started
/// yet, as the menu leaves it after the intro movie) begins the first episode in Kretes's cellar.
/// Where the later episodes begin is not in the files, so the scene stays there for them.
/// </summary>
public class EpizodScript : MonoBehaviour
{
	void Start()
	{
		AdventureManager manager = AdventureManager.Instance;
		if (manager.CurrentState == ManagerState.Uninitialized)
			manager.SetLocation(Location.PiwnicaKretesa1);
	}
}
