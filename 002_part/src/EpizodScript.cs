using UnityEngine;

/// <summary>
/// The episode scene (Location.Epizod), between the episodes. A new game (the manager not started
/// yet, as the menu leaves it after the intro movie) begins the first episode in Kretes's cellar.
/// An ended episode (the one that the game, or the loaded save, still holds) goes on to the next,
/// as the scripts' episode buttons begin one: its start trigger, the episode, then its first place,
/// the one whose script plays the episode's first entry. After the sixth comes the Outro movie.
/// </summary>
public class EpizodScript : MonoBehaviour
{
	static readonly Location[] firstLocations = { Location.PiwnicaKretesa1, Location.PiwnicaKretesa2,
		Location.PrzedSiedzibaBurmistrza, Location.Zsyp, Location.Wysypisko, Location.GniazdoSzczurow };

	void Start()
	{
		AdventureManager manager = AdventureManager.Instance;
		if (manager.CurrentState == ManagerState.Uninitialized)
		{
			manager.SetLocation(Location.PiwnicaKretesa1);
			return;
		}
		// A save loaded here has no place of its own to resume: the next episode is played anew.
		manager.CurrentState = ManagerState.Playing;
		Episode next = manager.CurrentEpisode + 1;
		manager.StartEpisode(next);
		manager.CurrentEpisode = next;
		if (next == Episode.Outro)
		{
			manager.MovieIndex = Movies.Outro;
			manager.SetLocation(Location.PlayMovieScene);
		}
		else
			manager.SetLocation(firstLocations[(int)next]);
	}
}
