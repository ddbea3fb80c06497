/*
 * Plays a movie texture with its soundtrack and a skip prompt, then routes to the next scene the
 * same way PlayMovieIPad.MovieFinished does. The audio clip length sets when the movie ends, and
 * the renderer stays hidden for the first 0.05 seconds.
 */
using UnityEngine;

public class PlayMovieScene : MonoBehaviour
{
	public GUIText uiText;
	public MovieTexture movieTex;
	public AudioSource audioSource;
	public Transform GUITextHelper;
	
	void Awake ()
	{
		renderer.enabled = false;
	}
	
	void Start()
	{
		uiText.material.color = Color.white;
		movieTex.Play();
		if(GameConfig.MusicOn)
		{
			audioSource.volume = GameConfig.SpeechVolume;
			audioSource.Play();
		}
        uiText.transform.position = Camera.mainCamera.WorldToViewportPoint(GUITextHelper.position);
        // Scales a 26-point font from a reference height of 768 pixels. A 1080-pixel-high screen
        // gives 26*1080/768 = 36.56, floored to 36.
        uiText.fontSize = Mathf.FloorToInt(26 * Screen.height / 768.0f);

		// Scheduled even when music is off, so the clip length sets the duration whether or not
		// the audio plays.
		Invoke("MovieFinished", audioSource.clip.length);

		Invoke("DelayMovie", 0.05f);
	}
	
	
	void DelayMovie()
	{
		renderer.enabled = true;
	}

	
	void MovieFinished()
	{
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
	
	void Update()
	{
		// The first press shows message 63 and schedules CancelSkip to hide it after two seconds.
		// A press while the message is visible ends the movie and disables this component, so
		// Update cannot call MovieFinished again.
		if(Input.anyKeyDown || Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1))
		{
			if(uiText.enabled == true)
			{
				MovieFinished();
				enabled = false;
			}
			else
			{
				AdventureManager.Instance.ReloadMessages();
				uiText.text = AdventureManager.Instance.Messages.Messages[63];
				uiText.enabled = true;
				CancelInvoke("CancelInvoke");
				Invoke("CancelSkip", 2);
			}
		}
	}
	
	void CancelSkip()
	{
		uiText.enabled = false;
	}
}
