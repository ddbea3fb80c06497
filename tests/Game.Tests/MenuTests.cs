/*
 * Runs the menu and movie scenes through the host: skipping a movie, the Oferta pages, the main
 * menu's new game, continue, options, credits and websave login, and the outro's chain of movies.
 * Wait formats seconds with the invariant culture for the host's "wait" command. Tests tell which
 * scene is loaded by the first line of `show`, "scene" and its name, and compare camera positions
 * to tell the menu's boards apart.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

public class MenuTests {
	/// <summary>
	/// For example 2.5f gives "wait 2.5" on any locale, never "wait 2,5".
	/// </summary>
	static string Wait(float seconds) { return "wait " + seconds.ToString(CultureInfo.InvariantCulture); }

	[Fact]
	public void MovieShowsTheSkipPromptOnAClickAndOnASecondGoesThroughTheEmptySceneToItsLocation() {
		GameHost host = HostRun.Start("Intro_EN");
		// Set after Start, giving the movie scene which movie it shows and the location to go back
		// to.
		AdventureManager.Instance.MovieIndex = Movies.Intro;
		AdventureManager.Instance.MovieBackLocation = Location.Rynek;
		host.Execute("wait 1");
		Assert.Contains("\nIntro_EN ", host.Execute("show"));
		host.Execute("click Intro_EN");
		// The first click only brings up the skip prompt with its message.
		Assert.Contains("SkipPrompt (0.5, 0.5, 10.0) \"[message 63]\"", host.Execute("show"));
		host.Execute("click Intro_EN");
		// The second click records the location under LoadScenePrefs at once, before any wait.
		Assert.Equal("Rynek", PlayerPrefs.GetString(GameConfig.LoadScenePrefs));
		host.Execute("wait 0.5");
		Assert.StartsWith("scene Rynek", host.Execute("show"));
	}

	[Fact]
	public void OfertaShowsEachPageForTwoSecondsOrUntilAClickThenQuits() {
		GameHost host = HostRun.Start(GameConfig.OfertaScene);
		// Each page lasts two seconds: at 1.9 s the first page is shown, at 2.1 s only the second.
		host.Execute("wait 1.9");
		Assert.Contains("\nSite0 ", host.Execute("show"));
		host.Execute("wait 0.2");
		string shown = host.Execute("show");
		Assert.Contains("\nSite1 ", shown);
		Assert.DoesNotContain("Site0", shown);
		// A click moves on to the next page at once.
		host.Execute("click Oferta");
		Assert.Contains("\nSite2 ", host.Execute("show"));
		Assert.False(host.Quit);
		host.Execute("wait 2");
		// Two seconds after the last page the host has quit.
		Assert.True(host.Quit);
	}

	[Fact]
	public void NewGamePlaysTheIntroMovieThenTheFirstLocation() {
		GameHost host = HostRun.Start(GameConfig.MainMenuScene);
		host.Execute("wait 1");
		host.Execute("click MainNewGame");
		host.Execute("wait 1.2");
		// The movie scene's name comes from GetMovieSceneName for the configured language.
		Assert.StartsWith("scene " + AdventureManager.GetMovieSceneName(Movies.Intro, GameConfig.Language), host.Execute("show"));
		// The movie's full length plus a second takes it on to the first cellar.
		host.Execute(Wait(SceneBuilder.MovieLength + 1f));
		Assert.StartsWith("scene PiwnicaKretesa1", host.Execute("show"));
		Assert.Equal(ManagerState.Playing, AdventureManager.Instance.CurrentState);
	}

	[Fact]
	public void ContinueLoadsTheQuickSave() {
		GameHost host = HostRun.Start("Wysypisko");
		host.Execute("wait 1");
		AdventureManager.Instance.QuickSave();
		// The same host starts the main menu; the quick save made in the dump is kept across the
		// restart.
		host.Start(GameConfig.MainMenuScene);
		host.Execute("wait 1");
		host.Execute("click MainContinue");
		host.Execute("wait 1.5");
		Assert.StartsWith("scene Wysypisko", host.Execute("show"));
		Assert.Equal(ManagerState.Playing, AdventureManager.Instance.CurrentState);
	}

	[Fact]
	public void OptionsKeepTheOnlyOfferedLanguageAndTurnTheSoundOff() {
		GameHost host = HostRun.Start(GameConfig.MainMenuScene);
		host.Execute("wait 1");
		Assert.True(GameConfig.SoundOn);
		host.Execute("click MainOptions");
		host.Execute("wait 1");
		// The subtitles are offered in English only (GameConfig.availableSubtitlesLangs).
		host.Execute("click OptionsPolishSubtitles");
		// Clicking the Polish subtitles leaves English set.
		Assert.Equal(SystemLanguage.English, GameConfig.SubtitlesLanguage);
		host.Execute("click OptionsSoundsOnOff");
		host.Execute("wait 1");
		Assert.False(GameConfig.SoundOn);
	}

	[Fact]
	public void CreditsShowOnTheirBoardAndBackReturnsToTheMainBoard() {
		GameHost host = HostRun.Start(GameConfig.MainMenuScene);
		host.Execute("wait 1");
		// The camera's position marks which board is shown; the credits board moves it away.
		Vector3 main = Camera.main.transform.position;
		Animation credits = GameObject.Find("creditsList").animation;
		host.Execute("click MainCredits");
		host.Execute("wait 1");
		Assert.NotEqual(main, Camera.main.transform.position);
		Assert.True(credits.IsPlaying("CreditsListScroll"));
		host.Execute("click CreditsBack");
		host.Execute("wait 1");
		Assert.Equal(main, Camera.main.transform.position);
		Assert.False(credits.isPlaying);
	}

	[Fact]
	public void TheWebsaveLoginRefusesAnUnfilledNameWithoutAskingTheServer() {
		GameHost host = HostRun.Start(GameConfig.MainMenuScene);
		host.Execute("wait 1");
		// The login popup is hidden until its button opens it.
		Assert.Equal("no object btnOK\n", host.Execute("click btnOK"));
		host.Execute("click MainWebsave");
		host.Execute("wait 1");
		Assert.DoesNotContain("LoginEditGUI", host.Execute("show"));
		host.Execute("click WebsaveLogin");
		// Opening the popup shows the edit box with its text.
		Assert.Contains("LoginEditGUI (0.0, 0.0, 0.0) \"...\"", host.Execute("show"));
		host.Execute("click btnOK");
		// OK with the name unfilled shows an info message; answerString stays null and NameWebSave
		// stays empty.
		Assert.Contains("InfoGUI (0.0, 0.0, 0.0) \"[message 87]\"", host.Execute("show"));
		Assert.Null(AdventureManager.Instance.answerString);
		Assert.Equal("", AdventureManager.Instance.NameWebSave);
	}

	[Fact]
	public void TheLoginPopupBlocksTheBoardUnderItUntilCancelled() {
		GameHost host = HostRun.Start(GameConfig.MainMenuScene);
		host.Execute("wait 1");
		host.Execute("click MainWebsave");
		host.Execute("wait 1");
		Vector3 websave = Camera.main.transform.position;
		host.Execute("click WebsaveLogin");
		// With the popup open, Back is ignored: the camera stays and the popup is still shown.
		host.Execute("click WebsaveBack");
		host.Execute("wait 1");
		Assert.Equal(websave, Camera.main.transform.position);
		Assert.Contains("LoginEditGUI", host.Execute("show"));
		host.Execute("click btnCancel");
		// Once the popup is cancelled, Back moves the camera off the websave board.
		host.Execute("click WebsaveBack");
		host.Execute("wait 1");
		Assert.NotEqual(websave, Camera.main.transform.position);
	}

	[Fact]
	public void ContinueDoesNothingWithoutAQuickSave() {
		GameHost host = HostRun.Start(GameConfig.MainMenuScene);
		host.Execute("wait 1");
		host.Execute("click MainContinue");
		host.Execute("wait 1.5");
		// Continue leaves the host in the main menu.
		Assert.StartsWith("scene " + GameConfig.MainMenuScene, host.Execute("show"));
	}

	[Fact]
	public void TheOutroGoesOnToTheInterviewsAndTheyToTheMenu() {
		GameHost host = HostRun.Start("Outro_EN");
		AdventureManager.Instance.MovieIndex = Movies.Outro;
		// Each movie runs MovieLength; half a second more moves on to the next scene.
		host.Execute(Wait(SceneBuilder.MovieLength + 0.5f));
		Assert.StartsWith("scene Wywiady_EN", host.Execute("show"));
		host.Execute(Wait(SceneBuilder.MovieLength + 0.5f));
		Assert.StartsWith("scene " + GameConfig.MainMenuScene, host.Execute("show"));
	}
}
