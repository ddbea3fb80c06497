using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The notebook in the second cellar, through the host's clicks: opening it from the bar and closing
// it, its tasks page and a task's spoken hint, the options kept over a restart, saving to a slot and
// loading it back, an empty slot, and quitting to the menu.
public class NotebookTests : System.IDisposable {
	// The options as they were before a test, given back after it.
	readonly object[] options = { Get("musicVol"), Get("soundVol"), Get("showSubtitles") };
	public void Dispose() {
		Set("musicVol", options[0]);
		Set("soundVol", options[1]);
		Set("showSubtitles", options[2]);
	}

	static AdventureManager M { get { return AdventureManager.Instance; } }
	static NotesUI Notes { get { return Object.FindObjectOfType<NotesUI>(); } }

	static GameHost Cellar(string prefs = null) {
		GameHost host = prefs == null ? HostRun.Start("PiwnicaKretesa2") : new GameHost(prefs);
		if (prefs != null) host.Start("PiwnicaKretesa2");
		Wait(host);
		return host;
	}

	static void Wait(GameHost host) {
		host.Execute("wait 1");
		for (int i = 0; i < 90 && CutsceneManager.Instance.IsPlaying; i++) host.Execute("wait 1");
	}

	// The bar's notebook button: Kretes takes out the notebook, which opens on its tasks page.
	static void Open(GameHost host) {
		host.Execute("click NotebookBtn");
		for (int i = 0; i < 60 && (Notes == null || Notes.State != NotesState.Opened); i++) host.Execute("wait 0.5");
	}

	static void Page(GameHost host, string button) {
		host.Execute("click " + button);
		host.Execute("wait 2");
	}

	[Fact]
	public void NotebookOpensFromTheBarAndClosesWithItsCloseButton() {
		GameHost host = Cellar();
		Open(host);
		Assert.Equal(NotesState.Opened, Notes.State);
		Assert.Equal(NotesPage.Tasks, Notes.Page);
		Assert.False(M.CurrentScene.Cam2D.enabled);
		// The bar's buttons are below the view, the hint button (on the hints' layer) with them.
		Assert.Equal("not on screen TaskButton\n", host.Execute("click TaskButton"));
		host.Execute("click NotesExit");
		host.Execute("wait 3");
		Assert.Null(Notes);
		Assert.True(M.CurrentScene.Cam2D.enabled);
		// The bar slides back with its notebook button.
		host.Execute("wait 1");
		Assert.Equal(3.799717f, M.GameUI.NotebookBtn.transform.localPosition.y, 3);
	}

	[Fact]
	public void TasksPageListsTheLiftTaskAndPlaysItsHintWhenClicked() {
		GameHost host = Cellar();
		Open(host);
		AdventureTask task = M.GetAdventureTask(AdventureItemType.E2_WindaTask);
		Assert.Equal(AdventureState.TaskInProgress, task.CurrentState);
		string shown = host.Execute("show");
		Assert.Contains("t_" + (int)task.Item + " (", shown);
		Assert.Contains("\"" + M.Messages.Messages[1] + "\"", shown);
		host.Execute("click txtCollider_" + (int)task.Item);
		Assert.True(SoundSystem.Instance.IsPlaying(task.TaskSoundEvent));
		GUIText line = GameObject.Find("t_" + (int)task.Item).guiText;
		Assert.Equal(new Color(0f, 94f / 255f, 142f / 255f), line.material.color);
		// The line is marked while its hint is spoken, and no longer when the hint ends.
		host.Execute("wait " + (SoundData.ClipLength + 0.5f).ToString(System.Globalization.CultureInfo.InvariantCulture));
		Assert.False(SoundSystem.Instance.IsPlaying(task.TaskSoundEvent));
		Assert.NotEqual(new Color(0f, 94f / 255f, 142f / 255f), line.material.color);
	}

	[Fact]
	public void OptionsChangedInTheNotebookHoldAfterARestart() {
		string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Path.GetRandomFileName());
		GameHost host = Cellar(prefs);
		Set("showSubtitles", true);
		Open(host);
		Page(host, "NotesOptions");
		host.Execute("click OptionsSpeechVolume");
		host.Execute("drag OptionsMusicVolume OptionsSoundOff");
		host.Execute("click OptionsSubtitles");
		Assert.Equal(0.5f, GameConfig.SpeechVolume, 3);
		Assert.InRange(GameConfig.MusicVolume, 0.01f, 0.1f);
		Assert.False(GameConfig.ShowSubtitles);
		// The sound off box silences both; ticked off again it gives them back.
		host.Execute("click OptionsSoundOff");
		Assert.False(GameConfig.SoundOn);
		Assert.Equal(0f, SoundSystem.Instance.Volume);
		Assert.Equal(0f, SoundSystem.Instance.MusicSource.volume);
		host.Execute("click OptionsSoundOff");
		Assert.True(GameConfig.SoundOn);
		float music = GameConfig.MusicVolume;
		// A new run reads the options from the saved preferences (the menu reads them at its start).
		Set("musicVol", -1f);
		Set("soundVol", -1f);
		Set("showSubtitles", true);
		new GameHost(prefs).Start(GameConfig.MainMenuScene);
		Assert.Equal(0.5f, GameConfig.SpeechVolume, 3);
		Assert.Equal(music, GameConfig.MusicVolume, 3);
		Assert.False(GameConfig.ShowSubtitles);
	}

	// A value of the options as a new run starts with it, before it reads the preferences.
	static void Set(string field, object value) { Field(field).SetValue(null, value); }
	static object Get(string field) { return Field(field).GetValue(null); }
	static FieldInfo Field(string name) { return typeof(GameConfig).GetField(name, BindingFlags.NonPublic | BindingFlags.Static); }

	static void Take(GameHost host, string collider) {
		host.Execute("click " + collider);
		Wait(host);
	}

	// Kretes has taken the bowl; the game is saved to slot 2 through the notebook's save page.
	static GameHost SavedWithTheBowl() {
		GameHost host = Cellar();
		Take(host, "miska");
		Open(host);
		Page(host, "NotesSave");
		host.Execute("click SaveSlot2");
		host.Execute("wait 3");
		return host;
	}

	[Fact]
	public void SaveSlotTakesTheGameAndShowsItsLocationAndTime() {
		GameHost host = SavedWithTheBowl();
		Assert.True(M.IsSlotOccupied(2));
		string label = GameObject.Find("SaveSlot2Text").guiText.text;
		Assert.StartsWith("2. " + M.Messages.Messages[45] + "\n", label);
		string time = label.Substring(label.LastIndexOf('\n') + 1);
		Assert.InRange(System.DateTime.Parse(time), System.DateTime.Now.AddMinutes(-2), System.DateTime.Now);
		Assert.Equal(NotesUILoadSave.LocationToFrame(Location.PiwnicaKretesa2), GameObject.Find("SaveSlot2Picture").GetComponent<Animation2D>().CurrentFrame);
	}

	[Fact]
	public void LoadPageBringsTheSavedGameBackInTheSameLocation() {
		GameHost host = SavedWithTheBowl();
		host.Execute("click NotesExit");
		host.Execute("wait 3");
		Take(host, "ziarno");
		Assert.Equal(2, M.CarriedItems.Count);
		Open(host);
		Page(host, "NotesLoad");
		host.Execute("click LoadSlot2");
		host.Execute("wait 5");
		Wait(host);
		Assert.Equal("PiwnicaKretesa2", Application.loadedLevelName);
		Assert.Single(M.CarriedItems);
		Assert.Equal(AdventureItemType.MiskaPiwnica2, M.CarriedItems[0].Item);
		Assert.Null(Notes);
	}

	[Fact]
	public void TheMenusLoadGameBoardLoadsTheSavedSlotInItsLocation() {
		GameHost host = SavedWithTheBowl();
		host.Start(GameConfig.MainMenuScene);
		host.Execute("wait 1");
		host.Execute("click MainLoadGame");
		host.Execute("wait 1");
		Assert.Equal("", host.Execute("click ContinueSave2"));
		host.Execute("wait 3");
		Wait(host);
		Assert.Equal("PiwnicaKretesa2", Application.loadedLevelName);
		Assert.Equal(ManagerState.Playing, M.CurrentState);
		Assert.Equal(AdventureItemType.MiskaPiwnica2, Assert.Single(M.CarriedItems).Item);
	}

	[Fact]
	public void EmptySlotOnTheLoadPageOffersNothingToLoad() {
		GameHost host = Cellar();
		Open(host);
		Page(host, "NotesLoad");
		Assert.Equal(M.Messages.Messages[61], GameObject.Find("LoadSlot3Text").guiText.text);
		host.Execute("click LoadSlot3");
		host.Execute("wait 3");
		Assert.Equal(NotesState.Opened, Notes.State);
		Assert.Equal(-1, Notes.LoadingSlot);
		Assert.True(Notes.CanClose());
	}

	[Fact]
	public void MenuButtonSavesAndQuitsToTheMainMenu() {
		GameHost host = Cellar();
		PlayerPrefs.DeleteKey(M.GetSaveGamePathName(0));
		Open(host);
		Assert.False(M.IsSlotOccupied(0));
		host.Execute("click NotesMenu");
		for (int i = 0; i < 30 && Application.loadedLevelName != GameConfig.MainMenuScene; i++) host.Execute("wait 1");
		Assert.Equal(GameConfig.MainMenuScene, Application.loadedLevelName);
		Assert.True(M.IsSlotOccupied(0));
	}
}
