using UnityEngine;
using Xunit;
using L = SoundSystemEvents.LupaSpeech.Lupa;

// The magnifier (Lupa), reached from the hideout, through the host: its opening with the help on
// the photo board, the photos its episode and tasks open, the magnifier finding a photo's detail,
// the exit back to the hideout, saving. It has no item to take or use and no one to talk to.
public class LupaTests {
	static AdventureManager M { get { return AdventureManager.Instance; } }
	static PhotosScript Board { get { return PhotosScript.Instance; } }
	static bool Active(string name) { return GameObject.Find(name) != null && GameObject.Find(name).activeInHierarchy; }
	static Transform Detail(int photo, int detail) { return Board.photoDetails.FindChild(photo.ToString()).FindChild(detail.ToString()); }
	static Transform Tick(int photo, int detail) { return Board.photoTicks.FindChild(photo.ToString()).FindChild(detail.ToString()); }

	// After the opening, with the player in control.
	static GameHost Free() {
		GameHost host = HostRun.Start("Lupa");
		host.Execute("wait 20");
		Assert.Equal(PhotosScript.State.Play, Board.state);
		return host;
	}

	// Holds the magnifier by its handle, moves it over a point that no object marks, lets it go.
	static void MoveMagnifier(GameHost host, Vector3 to) {
		Camera ui = GameObject.Find("UICam").camera;
		Input.SetMousePosition(ui.WorldToScreenPoint(MagnifierScript.Instance.hitch.transform.position));
		host.Execute("wait 0.1");
		Input.SetMouseButton(0, true, true);
		host.Execute("wait 0.1");
		Input.SetMousePosition(Camera.main.WorldToScreenPoint(to));
		host.Execute("wait 2");
		Input.SetMouseButton(0, false, true);
		host.Execute("wait 0.1");
	}

	// The photo opened, the magnifier dragged over its detail (the open photo's details are the ones
	// so named that the screen shows) and the crosshair pressed.
	internal static void Find(GameHost host, int photo, int detail) {
		host.Execute("click Photo" + photo);
		host.Execute("wait 3");
		host.Execute("drag hitch " + detail);
		host.Execute("wait 5");
		host.Execute("click crosshair");
		host.Execute("wait 10");
	}
	static void FindFirstDetail(GameHost host) { Find(host, 0, 0); }

	[Fact]
	public void TheFirstVisitShowsTheHelpAndSaysTheOpeningThenGivesControl() {
		GameHost host = HostRun.Start("Lupa");
		host.Execute("wait 1");
		Assert.Equal(Episode.Episode3, M.CurrentEpisode);
		Assert.True(M.CutsceneScript.IsCutscenePlaying(LupaConsts.Cutscenes.startEpizod3));
		Assert.True(Board.help.activeSelf);
		Assert.NotEqual(PhotosScript.State.Play, Board.state);
		host.Execute("wait 20");
		Assert.Equal(PhotosScript.State.Play, Board.state);
		Assert.False(M.CutsceneScript.IsPlaying);
		host.Execute("click Photo0");
		host.Execute("wait 2");
		Assert.False(Board.help.activeSelf);
	}

	[Fact]
	public void InEpisode3OnlyTheFirstPhotoLiesOnTheBoard() {
		GameHost host = Free();
		Assert.True(Active("Photo0"));
		for (int i = 1; i < 6; i++) Assert.False(Active("Photo" + i));
	}

	[Fact]
	public void InEpisode5TheBoardHidesTheFirstPhotoAndXaviersUntilHisPhotoIsTaken() {
		GameHost host = Free();
		M.CurrentEpisode = Episode.Episode5;
		Application.LoadLevel("Lupa");
		host.Execute("wait 20");
		Assert.False(Active("Photo0"));
		Assert.False(Active("Photo5"));
		Assert.True(Active("Photo1"));
		Assert.False(Board.help.activeSelf);
		M.Trigger(AdventureTrigger.Verb_ZdjecieXavieraTake);
		Application.LoadLevel("Lupa");
		host.Execute("wait 20");
		Assert.False(Active("Photo0"));
		Assert.True(Active("Photo5"));
	}

	[Fact]
	public void TheMagnifierOverADetailFindsItAndTicksItsBox() {
		GameHost host = Free();
		FindFirstDetail(host);
		Assert.True(M.CheckLupaDetail(0, 0));
		Assert.False(M.CheckLupaDetail(0, 1));
		Assert.False(Detail(0, 0).gameObject.activeSelf);
		Assert.True(Tick(0, 0).gameObject.activeSelf);
		Assert.False(Tick(0, 1).gameObject.activeSelf);
	}

	// Xavier shows on photos 1 and 3 (details 0 and 1 of each): the fourth sight of him, counted on
	// the king's task, starts the task about him.
	[Fact]
	public void TheFourthSightOfXavierOnThePhotosStartsHisTask() {
		GameHost host = Free();
		M.CurrentEpisode = Episode.Episode5;
		Application.LoadLevel("Lupa");
		host.Execute("wait 20");
		Find(host, 1, 0);
		Find(host, 1, 1);
		Find(host, 3, 0);
		Assert.Equal(3, ((E6_UwolnicKrolaTask)M.FindItem(AdventureItemType.E6_UwolnicKrolaTask)).TriggerXavier);
		Assert.False(M.TriggerEnabled(AdventureTrigger.Verb_E6_XavierTask_Start));
		Find(host, 3, 1);
		Assert.Equal(4, ((E6_UwolnicKrolaTask)M.FindItem(AdventureItemType.E6_UwolnicKrolaTask)).TriggerXavier);
		Assert.True(M.TriggerEnabled(AdventureTrigger.Verb_E6_XavierTask_Start));
		Assert.True(Tick(3, 1).gameObject.activeSelf);
	}

	// The crosshair over no detail finds nothing and says one of the no-detail lines; over a detail,
	// that detail's own line.
	[Fact]
	public void TheCrosshairSaysTheNoDetailLineOverNothingAndTheDetailsLineOverADetail() {
		GameHost host = Free();
		host.Execute("click Photo0");
		host.Execute("wait 1");
		MoveMagnifier(host, Detail(0, 0).position + new Vector3(1.5f, 1.5f, 0f));
		host.Execute("wait 10");
		host.Execute("click crosshair");
		host.Execute("wait 0.5");
		Assert.Contains(new[] { L.kr_lp031, L.kr_lp033, L.fe_lp035 }, HostRun.Playing);
		for (int j = 0; j < 6; j++) Assert.False(M.CheckLupaDetail(0, j));
		host.Execute("wait 10");
		host.Execute("drag hitch 0");
		host.Execute("click crosshair");
		host.Execute("wait 0.5");
		Assert.True(HostRun.Playing(L.kr_lp008));
	}

	// The glass held over a detail says the detail's hint, and when the hint ends with the glass
	// still there the detail is found, with no press of the crosshair.
	[Fact]
	public void TheGlassHeldOverADetailFindsItWhenItsHintEnds() {
		GameHost host = Free();
		host.Execute("click Photo0");
		host.Execute("wait 1");
		host.Execute("drag hitch 0");
		host.Execute("wait 0.5");
		Assert.True(HostRun.Playing(L.kr_lp014));
		Assert.False(M.CheckLupaDetail(0, 0));
		host.Execute("wait 10");
		Assert.True(M.CheckLupaDetail(0, 0));
	}

	// The open photo's check box 2, listed after its detail 2, plays the hint for the detail.
	[Fact]
	public void TheCheckBoxOfADetailNotYetFoundPlaysItsHint() {
		GameHost host = Free();
		host.Execute("click Photo0");
		host.Execute("wait 3");
		host.Execute("click 2#2");
		Assert.True(HostRun.Playing(LupaConsts.Cutscenes.checkBox1 + 2));
	}

	[Fact]
	public void TheExitLeadsBackToTheHideout() {
		GameHost host = Free();
		host.Execute("click exitButton");
		for (int i = 0; i < 100 && Application.loadedLevelName != "RuchOporu"; i++) host.Execute("wait 0.1");
		Assert.Equal("RuchOporu", Application.loadedLevelName);
	}

	[Fact]
	public void AFoundDetailComesBackWithTheSaveAndTheHelpStaysAway() {
		GameHost host = Free();
		FindFirstDetail(host);
		M.QuickSave();
		M.SaveLupaDetail(0, 1);
		Assert.True(M.QuickLoad());
		host.Execute("wait 5");
		Assert.Equal("Lupa", Application.loadedLevelName);
		Assert.True(M.CheckLupaDetail(0, 0));
		Assert.False(M.CheckLupaDetail(0, 1));
		Assert.False(Board.help.activeSelf);
		Assert.Equal(PhotosScript.State.Play, Board.state);
	}
}
