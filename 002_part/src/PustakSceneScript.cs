using System;
using UnityEngine;

/// <summary>
/// The empty scene (GameConfig.PustakScene): frees memory when AdventureManager.ClearPustakScene
/// asks for it, then goes on to the scene named in PlayerPrefs under GameConfig.LoadScenePrefs
/// (the main menu when none is).
/// </summary>
public class PustakSceneScript : MonoBehaviour
{
	void Start()
	{
		if (AdventureManager.ClearPustakScene)
		{
			AdventureManager.ClearPustakScene = false;
			Resources.UnloadUnusedAssets();
			GC.Collect();
		}
		Application.LoadLevel(PlayerPrefs.GetString(GameConfig.LoadScenePrefs, GameConfig.MainMenuScene));
	}
}
