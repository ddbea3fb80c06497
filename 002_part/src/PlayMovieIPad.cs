/*
 * Half a second after Start, an empty PlayMovieDelayed is invoked. MovieFinished picks the next
 * scene from AdventureManager state, stores its name under GameConfig.LoadScenePrefs, and loads
 * GameConfig.PustakScene in every branch.
 */
using UnityEngine;

public class PlayMovieIPad : MonoBehaviour
{
    private void Start()
    {
        Invoke("PlayMovieDelayed", 0.5f);
    }

    void PlayMovieDelayed()
    {
    }

    void MovieFinished()
    {
        // After Outro, the index moves to Wywiady and the Wywiady scene name for
        // GameConfig.Language is stored. After Wywiady, the main menu is stored.
        if (AdventureManager.Instance.MovieIndex == Movies.Outro)
        {
            AdventureManager.Instance.MovieIndex = Movies.Wywiady;
            PlayerPrefs.SetString(GameConfig.LoadScenePrefs, AdventureManager.GetMovieSceneName(Movies.Wywiady, GameConfig.Language));
            Application.LoadLevel(GameConfig.PustakScene);
        }
        else if (AdventureManager.Instance.MovieIndex == Movies.Wywiady)
        {
            PlayerPrefs.SetString(GameConfig.LoadScenePrefs, GameConfig.MainMenuScene);
            Application.LoadLevel(GameConfig.PustakScene);
        }
        else
        {
            // Any other movie returns to MovieBackLocation. When that is Epizod, Epizod also
            // becomes CurrentLocation and loadingScene is the scene stored.
            if (AdventureManager.Instance.MovieBackLocation == Location.Epizod)
            {
                AdventureManager.Instance.CurrentLocation = Location.Epizod;
                PlayerPrefs.SetString(GameConfig.LoadScenePrefs, Location.loadingScene.ToString());
                Application.LoadLevel(GameConfig.PustakScene);
            }
            else
            {
                PlayerPrefs.SetString(GameConfig.LoadScenePrefs, AdventureManager.Instance.MovieBackLocation.ToString());
                Application.LoadLevel(GameConfig.PustakScene);
            }
        }
    }
}
