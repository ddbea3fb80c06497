using System;
using UnityEngine;
using Xunit;
using static HostRun;

// The resistance's hideout (RuchOporu), where episode 3 goes on with Kretes, through the host: his
// first arrival, the lens and the magnifier he takes and puts together, the lever machine of room 4,
// the way back to the dump, saving.
public class RuchOporuTests : IDisposable {
	readonly bool showSubtitles = GameConfig.ShowSubtitles;
	public void Dispose() { GameConfig.ShowSubtitles = showSubtitles; }

	static AdventureManager M { get { return AdventureManager.Instance; } }
	static Vector3 Kretes() { return M.CurrentHero.NPCObject.transform.position; }

	// After the first arrival, with the player in control.
	static GameHost Free() {
		GameHost host = HostRun.Start("RuchOporu");
		host.Execute("wait 25");
		Assert.False(M.CutsceneScript.IsPlaying);
		return host;
	}

	[Fact]
	public void KretesArrivesForTheFirstTimeSaysHisLineThenWalksWhereThePlayerClicks() {
		GameConfig.ShowSubtitles = true;
		GameHost host = HostRun.Start("RuchOporu");
		host.Execute("wait 1");
		Assert.Equal(Episode.Episode3, M.CurrentEpisode);
		Assert.True(Playing(RuchOporuConsts.Cutscenes.epizod2_kretes_enter_1));
		Assert.Equal(AdventureItemType.Kretes, M.CurrentHero.Item);
		bool said = false;
		for (int i = 0; i < 50 && !said; i++) {
			said = host.Execute("show").Contains("kr_ro001");
			host.Execute("wait 0.5");
		}
		Assert.True(said);
		host.Execute("wait 20");
		Assert.False(M.CutsceneScript.IsPlaying);
		Assert.Equal(AdventureState.RO_EnterExit_Episode2_Entered, State(AdventureItemType.ROEnterExit));
		Vector3 start = Kretes();
		host.Execute("click WalkSurface0");
		host.Execute("wait 3");
		Assert.NotEqual(start, Kretes());
	}

	static void Take(GameHost host, string collider) {
		host.Execute("click " + collider);
		host.Execute("wait 15");
	}

	[Fact]
	public void TheTakenLensLeavesTheSceneForTheBar() {
		GameHost host = Free();
		host.Execute("click Soczewka");
		Assert.True(Playing(RuchOporuConsts.Cutscenes.soczewka_take));
		host.Execute("wait 15");
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.ROSoczewka));
		Assert.False(Collider(RuchOporuConsts.Colliders.Soczewka).gameObject.activeInHierarchy);
		Assert.Contains(M.GetAdventureItem(AdventureItemType.ROSoczewka), M.CarriedItems);
		Assert.Contains("\nROSoczewka (", host.Execute("show"));
	}

	[Fact]
	public void TheLensGoesIntoTheMagnifierAndNotOnTheMachine() {
		GameHost host = Free();
		Take(host, "Soczewka");
		Take(host, "LupaZepsuta");
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.ROLupa));
		host.Execute("click pod_ROSoczewka");
		host.Execute("click Maszyna4Pom");
		Assert.True(Playing(GlobalCutscenes.KretesNoCanDo));
		host.Execute("wait 5");
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.ROSoczewka));
		host.Execute("click pod_ROSoczewka");
		host.Execute("click pod_ROLupa");
		host.Execute("wait 0.1");
		Assert.True(Playing(RuchOporuConsts.Cutscenes.lupa_soczewka_mix));
		host.Execute("wait 10");
		Assert.Equal(AdventureState.ItemReady, State(AdventureItemType.ROLupa));
		Assert.Equal(AdventureState.ItemFinished, State(AdventureItemType.ROSoczewka));
		Assert.DoesNotContain(M.GetAdventureItem(AdventureItemType.ROSoczewka), M.CarriedItems);
	}

	[Fact]
	public void TheWayOutLeadsBackToTheDump() {
		GameHost host = Free();
		host.Execute("click EnterExit");
		Assert.True(Playing(RuchOporuConsts.Cutscenes.kretes_exit_1));
		host.Execute("wait 25");
		Assert.Equal("Wysypisko", Application.loadedLevelName);
		Assert.Equal(Location.Wysypisko, M.CurrentLocation);
	}

	[Fact]
	public void LoadingTheSaveOfTheTakenLensGivesItBack() {
		GameHost host = Free();
		Take(host, "Soczewka");
		Assert.True(M.QuickLoad());
		host.Execute("wait 2");
		Assert.Equal("RuchOporu", Application.loadedLevelName);
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.ROSoczewka));
		Assert.Equal(AdventureState.RO_EnterExit_Episode2_Entered, State(AdventureItemType.ROEnterExit));
		Assert.False(M.CutsceneScript.IsPlaying);
		Assert.False(Collider(RuchOporuConsts.Colliders.Soczewka).gameObject.activeSelf);
		Assert.Contains(M.GetAdventureItem(AdventureItemType.ROSoczewka), M.CarriedItems);
	}

	// Pulls a lever of the machine's panel all the way down (to the floor under the panel: that of
	// the room where Kretes is) and lets it go.
	static void Pull(GameHost host, MaszynaScript.Wajchy wajcha) {
		int floor = 0;
		while (GameObject.Find("WalkSurface" + floor) == null) floor++;
		Assert.Equal("", host.Execute("drag Wajcha" + wajcha + " WalkSurface" + floor));
	}

	// From the start: the lens into the magnifier, Alfredo and Fernando met down the stairs, the
	// lifts, the bulb, the desk and the magnifier room, where photo 0's details are found; back in
	// the hideout Alfredo and Fernando send Kretes to open the chute, and the machine's panel opens.
	static MaszynaScript ThePanel(GameHost host) {
		Take(host, "Soczewka");
		Take(host, "LupaZepsuta");
		host.Execute("click pod_ROSoczewka");
		host.Execute("click pod_ROLupa");
		host.Execute("wait 10");
		foreach (string click in new[] { "Door6", "Alfredo", "Winda5Pom", "Winda5Pom", "Wlacznik3Pom", "Zarowka3Pom", "Winda1Pom" }) {
			host.Execute("click " + click);
			Done(host);
		}
		foreach (string item in new[] { "pod_ROLupa", "pod_ROZarowka3Pom", null }) {
			if (item != null) host.Execute("click " + item);
			host.Execute("click Biurko");
			Done(host);
		}
		Assert.Equal("Lupa", Application.loadedLevelName);
		host.Execute("wait 20");
		for (int i = 0; i < PhotosScript.Instance.photoDetails.FindChild("0").childCount; i++) LupaTests.Find(host, 0, i);
		Assert.Equal(AdventureState.RO_AlfredoFernandoTalk4, State(AdventureItemType.AlfredoRO));
		host.Execute("wait 10");
		host.Execute("click exitButton");
		for (int i = 0; i < 100 && Application.loadedLevelName != "RuchOporu"; i++) host.Execute("wait 0.1");
		host.Execute("wait 0.5");
		Assert.True(Playing(RuchOporuConsts.Cutscenes.kretes_exit_1_modullupa));
		Done(host);
		Assert.Equal(AdventureState.TaskInProgress, State(AdventureItemType.E3_OtworzycZsypTask));
		PlayOut(host, "click Maszyna4Pom", RuchOporuConsts.Cutscenes.epizod2_maszyna4Pom_use_1);
		host.Execute("wait 2");
		MaszynaScript maszyna = (MaszynaScript)UnityEngine.Object.FindObjectOfType(typeof(MaszynaScript));
		Assert.Equal(1f, maszyna.transform.parent.localScale.x);
		return maszyna;
	}

	[Fact]
	public void TheLeversTurnTheMachinesPicturesAndSetRightOpenTheChute() {
		GameConfig.ShowSubtitles = true;
		GameHost host = Free();
		host.Execute("click Maszyna4Pom");
		Assert.True(Playing(RuchOporuConsts.Cutscenes.epizod2_maszyna4Pom_talk_1));
		host.Execute("wait 10");
		MaszynaScript maszyna = ThePanel(host);
		Animation2D[] pictures = { maszyna.leweOko, maszyna.budyn, maszyna.praweOko };
		foreach (Animation2D picture in pictures) Assert.NotEqual(0, picture.CurrentFrame);
		int frame = maszyna.leweOko.CurrentFrame;
		Pull(host, MaszynaScript.Wajchy.Lewa);
		Assert.Equal(frame == 5 ? 0 : frame + 1, maszyna.leweOko.CurrentFrame);
		// Not set right yet (the pudding is not at 0): Kretes comments on the pull.
		Assert.True(Playing(RuchOporuConsts.Cutscenes.epizod2_wajchyMaszyna4Pom_talk_1) || Playing(RuchOporuConsts.Cutscenes.epizod2_wajchyMaszyna4Pom_talk_2)
			|| Playing(RuchOporuConsts.Cutscenes.epizod2_wajchyMaszyna4Pom_talk_3) || Playing(RuchOporuConsts.Cutscenes.epizod2_wajchyMaszyna4Pom_talk_4));
		host.Execute("wait 8");
		for (int i = 0; i < pictures.Length; i++)
			while (pictures[i].CurrentFrame != 0) {
				Pull(host, (MaszynaScript.Wajchy)i);
				host.Execute("wait 8");
			}
		Assert.Equal(AdventureState.TaskFinished, State(AdventureItemType.E3_OtworzycZsypTask));
		Assert.Equal(AdventureState.ItemFinished, State(AdventureItemType.ROMaszyna4Pom));
		Assert.Equal(0f, maszyna.transform.parent.localScale.x);
	}

	[Fact]
	public void TalkingToAlfredoPlaysTheirTalkWithItsSubtitles() {
		GameConfig.ShowSubtitles = true;
		GameHost host = Free();
		Assert.Equal(AdventureState.NPCSpawned, State(AdventureItemType.AlfredoRO));
		host.Execute("click Alfredo");
		Assert.True(Playing(RuchOporuConsts.Cutscenes.epizod2_alfredo_talk_1));
		bool said = false;
		for (int i = 0; i < 60 && !said; i++) {
			said = host.Execute("show").Contains("al_ro067");
			host.Execute("wait 0.5");
		}
		Assert.True(said);
		host.Execute("wait 30");
		Assert.False(M.CutsceneScript.IsPlaying);
	}

	// Back from the dump after the first arrival, Kretes comes in by the second entry.
	[Fact]
	public void ComingBackAfterTheFirstArrivalPlaysTheSecondEntry() {
		GameHost host = Free();
		host.Execute("click EnterExit");
		host.Execute("wait 25");
		Assert.Equal("Wysypisko", Application.loadedLevelName);
		host.Execute("wait 15");
		M.SetLocation(Location.RuchOporu);
		host.Execute("wait 1");
		Assert.Equal("RuchOporu", Application.loadedLevelName);
		Assert.True(Playing(RuchOporuConsts.Cutscenes.epizod2_kretes_enter_2));
		Assert.False(Playing(RuchOporuConsts.Cutscenes.epizod2_kretes_enter_1));
	}

	// The panel's switch closes it before it is solved; the machine waits to be used again.
	[Fact]
	public void TheSwitchClosesThePanelUnsolved() {
		GameHost host = Free();
		MaszynaScript maszyna = ThePanel(host);
		host.Execute("click Przelacznik");
		host.Execute("wait 1");
		Assert.Equal(0f, maszyna.transform.parent.localScale.x);
		Assert.Equal(AdventureState.ItemSpawned, State(AdventureItemType.ROMaszyna4Pom));
		Assert.Equal(AdventureState.TaskInProgress, State(AdventureItemType.E3_OtworzycZsypTask));
	}

	// The lifts stand still until Alfredo and Fernando set them going at the lift of room 5; then
	// the lift of room 1 rides Kretes down to room 5 and that of room 5 back up.
	[Fact]
	public void TheLiftsRideOnceAlfredoAndFernandoSetThemGoing() {
		GameHost host = Free();
		PlayOut(host, "click Winda1Pom", RuchOporuConsts.Cutscenes.epizod2_winda1Pom_talk_1);
		Assert.Equal(AdventureState.ItemSpawned, State(AdventureItemType.ROWinda1Pom));
		PlayOut(host, "click Winda5Pom", RuchOporuConsts.Cutscenes.epizod2_winda5Pom_talk_1);
		Assert.Equal(AdventureState.RO_WindaActive, State(AdventureItemType.ROWinda1Pom));
		Assert.Equal(AdventureState.RO_WindaActive, State(AdventureItemType.ROWinda5Pom));
		PlayOut(host, "click Winda1Pom", RuchOporuConsts.Cutscenes.winda1Pom_use_1);
		Assert.Equal(M.CurrentScene.Nodes[RuchOporuConsts.Nodes.winda5Pom_0].transform.position.x, Kretes().x, 1);
		PlayOut(host, "click Winda5Pom", RuchOporuConsts.Cutscenes.winda5Pom_use_1);
		Assert.Equal(M.CurrentScene.Nodes[RuchOporuConsts.Nodes.winda1Pom_0].transform.position.x, Kretes().x, 1);
	}

	// The bulb burns Kretes while room 3's light is on and is taken with it out; the desk says what
	// it lacks until the mended magnifier lies on it and the bulb is in its lamp, then leads to the
	// magnifier room, the first time without a word, later with Kretes's line.
	[Fact]
	public void TheDeskTakesTheMagnifierAndTheBulbThenLeadsToTheMagnifierRoom() {
		GameHost host = Free();
		Take(host, "Soczewka");
		Take(host, "LupaZepsuta");
		host.Execute("click pod_ROSoczewka");
		host.Execute("click pod_ROLupa");
		host.Execute("wait 10");
		PlayOut(host, "click Zarowka3Pom", RuchOporuConsts.Cutscenes.zarowka_take_2);
		host.Execute("click Wlacznik3Pom");
		Assert.Equal(AdventureState.RO_Swiatlo3PomOff, State(AdventureItemType.ROWlacznik3Pom));
		PlayOut(host, "click Zarowka3Pom", RuchOporuConsts.Cutscenes.zarowka_take);
		Assert.Contains(M.GetAdventureItem(AdventureItemType.ROZarowka3Pom), M.CarriedItems);
		PlayOut(host, "click Biurko", RuchOporuConsts.Cutscenes.modul_lupa_bez_lupa);
		host.Execute("click pod_ROLupa");
		PlayOut(host, "click Biurko", RuchOporuConsts.Cutscenes.lupa_lezy);
		Assert.Equal(AdventureState.RO_LupaLezy, State(AdventureItemType.ROLupa));
		PlayOut(host, "click Biurko", RuchOporuConsts.Cutscenes.modul_lupa_bez_zarowka);
		host.Execute("click pod_ROZarowka3Pom");
		PlayOut(host, "click Biurko", RuchOporuConsts.Cutscenes.zarowka_na_lampka);
		Assert.DoesNotContain(M.GetAdventureItem(AdventureItemType.ROZarowka3Pom), M.CarriedItems);
		host.Execute("click Biurko");
		Assert.True(Playing(RuchOporuConsts.Cutscenes.kretes_enter_modullupa));
		host.Execute("wait 15");
		Assert.Equal("Lupa", Application.loadedLevelName);
		host.Execute("wait 20");
		host.Execute("click exitButton");
		for (int i = 0; i < 100 && Application.loadedLevelName != "RuchOporu"; i++) host.Execute("wait 0.1");
		host.Execute("wait 0.5");
		Assert.True(Playing(RuchOporuConsts.Cutscenes.kretes_exit_2_modullupa));
		Done(host);
		host.Execute("click Biurko");
		Assert.True(Playing(RuchOporuConsts.Cutscenes.modul_lupa_enter_2));
	}

	// Kretes's first way down the stairs to room 5 meets Alfredo and Fernando, the second says his
	// line there; then the lift of room 1 brings him for the third time with its own line.
	[Fact]
	public void TheStairsToRoom5MeetAlfredoAndFernandoThenTheLiftBringsKretesAgain() {
		GameHost host = Free();
		PlayOut(host, "click Door6", RuchOporuConsts.Cutscenes.epizod2_alfredofernando_talk_1);
		Assert.Equal(AdventureState.RO_AlfredoFernandoTalk2, State(AdventureItemType.AlfredoRO));
		Assert.Equal(AdventureState.RO5Pom_FirstEnterDone, State(AdventureItemType.ROEnter5Pom));
		PlayOut(host, "click Door7", RuchOporuConsts.Cutscenes.door_7_6);
		PlayOut(host, "click Door6", RuchOporuConsts.Cutscenes.schody5pom_enter_talk_1);
		PlayOut(host, "click Winda5Pom", RuchOporuConsts.Cutscenes.epizod2_winda5Pom_talk_1);
		PlayOut(host, "click Winda5Pom", RuchOporuConsts.Cutscenes.winda5Pom_use_1);
		PlayOut(host, "click Winda1Pom", RuchOporuConsts.Cutscenes.winda5pom_enter_talk_2);
		Assert.Equal(AdventureState.RO5Pom_ThirdEnterDone, State(AdventureItemType.ROEnter5Pom));
		PlayOut(host, "click Door0", RuchOporuConsts.Cutscenes.pom2_enter_talk_1);
		PlayOut(host, "click Door1", RuchOporuConsts.Cutscenes.door_1_0);
		PlayOut(host, "click Door0", RuchOporuConsts.Cutscenes.door_0_1);
	}

	// The toilet shows its flush, the flush opens the secret passage, then Kretes only walks up to
	// it; the flag of room 3 gets his line.
	[Fact]
	public void TheToiletsFlushOpensTheSecretPassageAndTheFlagGetsALine() {
		GameHost host = Free();
		PlayOut(host, "click ToaletaSedes", RuchOporuConsts.Cutscenes.epizod2_toaletaSedes_talk_1);
		PlayOut(host, "click ToaletaSpluczka", RuchOporuConsts.Cutscenes.epizod2_toaletaSedes_talk_2);
		Assert.Equal(AdventureState.RO_TajnePrzejscieActive, State(AdventureItemType.ROToaleta));
		PlayOut(host, "click ToaletaSedes", RuchOporuConsts.Cutscenes.epizod2_toaletaSedes_walk_1);
		PlayOut(host, "click Flaga3Pom", RuchOporuConsts.Cutscenes.flaga_talk_1);
	}

	// In episode 5 the guard of room 2 sends Kretes back from both its doors. Episode 5 is started
	// in code, out at the dump: it begins outside the hideout.
	[Fact]
	public void InEpisode5TheGuardOfRoom2SendsKretesBack() {
		GameHost host = Free();
		host.Execute("click EnterExit");
		host.Execute("wait 40");
		M.CurrentEpisode = Episode.Episode5;
		M.Trigger(AdventureTrigger.StartEpisode5);
		M.SetLocation(Location.RuchOporu);
		host.Execute("wait 20");
		PlayOut(host, "click Door0", RuchOporuConsts.Cutscenes.epizod5_door1PomStraznik_talk_1);
		Assert.Equal(AdventureState.RO_StraznikNoticed, State(AdventureItemType.StraznikRO));
		PlayOut(host, "click Door3", RuchOporuConsts.Cutscenes.epizod5_door3PomStraznik_talk_1);
	}
}
