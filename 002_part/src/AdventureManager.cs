using UnityEngine;

/// <summary>
/// The adventure core: keeps the game's state across scenes.
/// </summary>
public class AdventureManager : MonoBehaviour {
	/// <summary>
	/// The scene that the title loads; Location.loadingScene names it.
	/// </summary>
	public static readonly string LoadingScene = Location.loadingScene.ToString();
}
