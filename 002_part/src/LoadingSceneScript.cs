using UnityEngine;

/// <summary>
/// The loading scene (AdventureManager.LoadingScene): every change of location passes through it,
/// and it goes on to the scene of the manager's current location.
/// </summary>
public class LoadingSceneScript : MonoBehaviour
{
	void Start()
	{
		AdventureManager manager = AdventureManager.Instance;
		Application.LoadLevel(manager.GetSceneName(manager.CurrentLocation));
	}
}
