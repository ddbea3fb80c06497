/*
 * Drives the mayor's office scene through a GameHost with text commands ("click", "wait", "show")
 * and then checks the AdventureManager singleton's states, carried items, scene objects and
 * cutscenes. Free and Carrying are the two starting points. Free loads the room bare and waits out
 * its opening, while Carrying sets up the episode 2 audience in code before moving Kretes in.
 * UseOn picks a bar item by its pod_ name and clicks a target. Finish waits out whatever cutscene
 * that click began, so each step of a test starts with control back. Playing and State come in
 * through the static import of HostRun.
 */
using System;
using UnityEngine;
using Xunit;
using static HostRun;

// The mayor's office (SiedzibaBurmistrza) through the host: the audience of episode 2 (the opening,
// the cheese, the photo, the mayor's talk, the way out), the secret passage of episode 5, the
// portrait, saving. Nothing lies in the room to be taken, so that job has no test here.
public class SiedzibaBurmistrzaTests : IDisposable {
	/// <summary>
	/// Read when xUnit builds the instance for a test and written back by Dispose after it, so a
	/// test that switches the global GameConfig.ShowSubtitles flag leaves the next test with the
	/// value it found.
	/// </summary>
	readonly bool showSubtitles = GameConfig.ShowSubtitles;
	public void Dispose() { GameConfig.ShowSubtitles = showSubtitles; }

	static AdventureManager M { get { return AdventureManager.Instance; } }
	/// <summary>
	/// Compares against the object the manager hands back for the item type, so it holds only while
	/// that object is in CarriedItems.
	/// </summary>
	static bool Carried(AdventureItemType item) { return M.CarriedItems.Contains(M.GetAdventureItem(item)); }
	/// <summary>
	/// Passes when the two points are less than 0.01 apart by distance, not per axis; a failure
	/// message prints both vectors.
	/// </summary>
	static void Near(Vector3 expected, Vector3 actual) { Assert.True((expected - actual).magnitude < 0.01f, expected + " != " + actual); }
	/// <summary>
	/// Reaches the portrait through its collider entry, whose transform is what the zoom moves and
	/// scales.
	/// </summary>
	static Transform Portrait() { return M.CurrentScene.Colliders[SiedzibaConsts.Colliders.zdjecieObject].transform; }

	// After the opening, with control.
	static GameHost Free() {
		GameHost host = HostRun.Start("SiedzibaBurmistrza");
		// Nine seconds outlasts the opening cutscene, and the assertion after it fails at once if
		// control has not come back.
		host.Execute("wait 9");
		Assert.False(M.CutsceneScript.IsPlaying);
		return host;
	}

	// As he comes in in episode 2 with the cheese bought at the market, on the bar, which stays
	// open. The audience begun in the prison, the camera from Fernando and the way in (the guard in
	// front of the seat takes the pass) are other locations', set in code.
	static GameHost Carrying() {
		GameHost host = RynekTests.WithCheese();
		// Set before SetLocation, so the room loads with the audience and the photo task already
		// begun and the camera on the bar.
		M.Trigger(AdventureTrigger.Verb_E2_AudiencjaTask_Start);
		M.Trigger(AdventureTrigger.Verb_E2_FotaBurmistrza_Start);
		M.AddItemUI(AdventureItemType.AparatSiedziba);
		M.SetLocation(Location.SiedzibaBurmistrza);
		// Polls the level name in 0.1 s steps for at most 100 steps, 10 s of game time; if the
		// load never happens, the loop ends quietly rather than failing.
		for (int i = 0; i < 100 && Application.loadedLevelName != "SiedzibaBurmistrza"; i++) host.Execute("wait 0.1");
		host.Execute("wait 9");
		Assert.False(M.CutsceneScript.IsPlaying);
		return host;
	}

	static void UseOn(GameHost host, string item, string target) {
		// The item is picked from the bar first, so the next click on the target counts as using
		// it there.
		host.Execute("click pod_" + item);
		host.Execute("click " + target);
	}

	static void Finish(GameHost host) {
		// Waits in one-second steps while a cutscene plays, up to 60 s, and returns without
		// failing if one is still playing then.
		for (int i = 0; i < 60 && M.CutsceneScript.IsPlaying; i++) host.Execute("wait 1");
	}

	[Fact]
	public void TheOpeningPlaysTheWelcomeWithItsSubtitlesThenKretesWalksWhereThePlayerClicks() {
		GameConfig.ShowSubtitles = true;
		GameHost host = HostRun.Start("SiedzibaBurmistrza");
		host.Execute("wait 3");
		Assert.True(Playing(SiedzibaConsts.Cutscenes.wstep_e2));
		// With subtitles on, the welcome's first line appears in the dump as its bracketed name in
		// quotes.
		Assert.Contains("\"[SiedzibaBurmistrza.kr_si001]\"", host.Execute("show"));
		host.Execute("wait 6");
		Assert.False(M.CutsceneScript.IsPlaying);
		// When the opening ends, Kretes stands on wejscieNode0, within Near's 0.01.
		Near(M.CurrentScene.SceneObjects[SiedzibaConsts.Objects.wejscieNode0].transform.position, M.CurrentHero.NPCObject.transform.position);
		host.Execute("click WalkSurface0");
		host.Execute("wait 6");
		Vector3 at = M.CurrentHero.NPCObject.transform.position;
		// Precision 1 compares after rounding to one decimal place. So 0.04 passes for x and 4.46
		// passes for z, where the click on WalkSurface0 should bring him to x 0, z 4.5.
		Assert.Equal(0f, at.x, 1);
		Assert.Equal(4.5f, at.z, 1);
	}

	[Fact]
	public void TheCheeseGoesToTheMayorAndNotOnThePainting() {
		GameHost host = Carrying();
		// The painting refuses the cheese with the shared KretesNoCanDo cutscene and the cheese
		// stays carried; the next lines check this before the right use.
		UseOn(host, "Ser", "obraz");
		Assert.True(Playing(GlobalCutscenes.KretesNoCanDo));
		Finish(host);
		Assert.True(Carried(AdventureItemType.Ser));
		UseOn(host, "Ser", "BurmistrzObject");
		Assert.True(Playing(SiedzibaConsts.Cutscenes.ser_give));
		Finish(host);
		Assert.Equal(AdventureState.ItemFinished, State(AdventureItemType.Ser));
		Assert.False(Carried(AdventureItemType.Ser));
		// The leading newline ties the match to the start of an entry in the dump, so the cheese
		// is gone from the listing as well as from CarriedItems.
		Assert.DoesNotContain("\nSer (", host.Execute("show"));
		// One gift changes three things: the cheese is finished, the mayor goes to
		// NPCBurmistrzSerTake and the audience task is finished.
		Assert.Equal(AdventureState.NPCBurmistrzSerTake, State(AdventureItemType.Burmistrz));
		Assert.Equal(AdventureState.TaskFinished, State(AdventureItemType.E2_AudiencjaTask));
	}

	[Fact]
	public void TheMayorIsPhotographedOnlyWhileHeGnawsTheCheese() {
		GameHost host = Carrying();
		// Before the cheese, the camera is refused; the photo works only once the mayor is in the
		// state the cheese puts him in.
		UseOn(host, "AparatSiedziba", "BurmistrzObject");
		Assert.True(Playing(GlobalCutscenes.KretesNoCanDo));
		Finish(host);
		UseOn(host, "Ser", "BurmistrzObject");
		Finish(host);
		UseOn(host, "AparatSiedziba", "BurmistrzObject");
		Assert.True(Playing(SiedzibaConsts.Cutscenes.Burmistrz_useAparat));
		Finish(host);
		Assert.Equal(AdventureState.NPCBurmistrzZdjecieDone, State(AdventureItemType.Burmistrz));
		Assert.Equal(AdventureState.ItemUsed, State(AdventureItemType.AparatSiedziba));
		// The camera ends at ItemUsed but stays carried, unlike the cheese.
		Assert.True(Carried(AdventureItemType.AparatSiedziba));
		Assert.Equal(AdventureState.TaskFinished, State(AdventureItemType.E2_FotaBurmistrza));
	}

	[Fact]
	public void TalkingToTheMayorPlaysHisLineWithItsSubtitle() {
		GameConfig.ShowSubtitles = true;
		GameHost host = Free();
		host.Execute("click BurmistrzObject");
		Assert.True(Playing(SiedzibaConsts.Cutscenes.Burmistrz_talk_1));
		string shown = "";
		// Polls the dump every 0.5 s, at most 10 times, since the mayor's line appears only some
		// time into Burmistrz_talk_1.
		for (int i = 0; i < 10 && !shown.Contains("bu_si009"); i++) { host.Execute("wait 0.5"); shown = host.Execute("show"); }
		Assert.Contains("\"[SiedzibaBurmistrza.bu_si009]\"", shown);
		Finish(host);
		// Talking alone leaves the mayor at ItemNotSpawnedYet, so it is no step of the audience.
		Assert.Equal(AdventureState.ItemNotSpawnedYet, State(AdventureItemType.Burmistrz));
	}

	[Fact]
	public void TheDoorLetsKretesOutOnlyOnceTheMayorIsPhotographed() {
		GameHost host = Carrying();
		host.Execute("click wyjscie");
		// Before the photo, the door refuses with KretesNoCanDo.
		Assert.True(Playing(GlobalCutscenes.KretesNoCanDo));
		Finish(host);
		UseOn(host, "Ser", "BurmistrzObject");
		Finish(host);
		UseOn(host, "AparatSiedziba", "BurmistrzObject");
		Finish(host);
		host.Execute("click wyjscie");
		Assert.True(Playing(SiedzibaConsts.Cutscenes.wyjscie_e2));
		// Waits up to 60 s for PrzedSiedzibaBurmistrza. wyjscie_e2 ends by moving there in episode
		// 3, where that location's own talk starts at once.
		for (int i = 0; i < 60 && Application.loadedLevelName != "PrzedSiedzibaBurmistrza"; i++) host.Execute("wait 1");
		Assert.Equal("PrzedSiedzibaBurmistrza", Application.loadedLevelName);
		Assert.Equal(Episode.Episode3, M.CurrentEpisode);
		Assert.True(Playing(PSBConsts.Cutscenes.epizod3_kretes_talk_1));
	}

	[Fact]
	public void InEpisodeFiveKretesComesAndGoesThroughTheSecretPassage() {
		GameHost host = Free();
		// Changing the episode replays nothing by itself; SetLocation reloads the room so that it
		// opens with the episode 5 entry.
		M.CurrentEpisode = Episode.Episode5;
		M.SetLocation(Location.SiedzibaBurmistrza);
		host.Execute("wait 1");
		Assert.True(Playing(SiedzibaConsts.Cutscenes.wstep_e5));
		Finish(host);
		// The first click on the painting plays obraz_use2 and starts E5_PomnikTask; the second
		// plays obraz_use3, and only then is tajne clicked to leave.
		host.Execute("click obraz");
		Assert.True(Playing(SiedzibaConsts.Cutscenes.obraz_use2));
		Finish(host);
		Assert.Equal(AdventureState.TaskInProgress, State(AdventureItemType.E5_PomnikTask));
		host.Execute("click obraz");
		Assert.True(Playing(SiedzibaConsts.Cutscenes.obraz_use3));
		Finish(host);
		host.Execute("click tajne");
		Assert.True(Playing(SiedzibaConsts.Cutscenes.wyjscie_e5));
		// Loops while the old level is still loaded, up to 60 s, and then checks which level
		// replaced it.
		for (int i = 0; i < 60 && Application.loadedLevelName == "SiedzibaBurmistrza"; i++) host.Execute("wait 1");
		Assert.Equal("PrzedSiedzibaBurmistrza", Application.loadedLevelName);
	}

	[Fact]
	public void LoadingTheSaveAfterTheCheeseGivesBackTheGnawingMayorWithoutTheOpening() {
		GameHost host = Carrying();
		UseOn(host, "Ser", "BurmistrzObject");
		Finish(host);
		// QuickLoad returns whether a save was loaded; the reload then takes under 2 s and plays
		// no opening.
		Assert.True(M.QuickLoad());
		host.Execute("wait 2");
		Assert.Equal("SiedzibaBurmistrza", Application.loadedLevelName);
		Assert.False(M.CutsceneScript.IsPlaying);
		Assert.Equal(AdventureState.NPCBurmistrzSerTake, State(AdventureItemType.Burmistrz));
		// The mayor's object plays GryzieSer right after the load, matching the
		// NPCBurmistrzSerTake state read back above.
		Assert.True(M.CurrentScene.SceneObjects[SiedzibaConsts.Objects.BurmistrzObject].GetComponentInChildren<Animation>().IsPlaying(BurmistrzAnimations.GryzieSer));
		Assert.False(Carried(AdventureItemType.Ser));
		Assert.True(Carried(AdventureItemType.AparatSiedziba));
		// Opens the bar and waits 2 s before the dump, where the camera must be listed again after
		// the load.
		host.Execute("click InventoryButton");
		host.Execute("wait 2");
		Assert.Contains("\nAparatSiedziba (", host.Execute("show"));
		// The camera still works on the mayor after the load, so the save keeps everything the
		// photo depends on.
		UseOn(host, "AparatSiedziba", "BurmistrzObject");
		Assert.True(Playing(SiedzibaConsts.Cutscenes.Burmistrz_useAparat));
	}

	// The portrait zooms in over the whole view and back onto the wall; a save made zoomed in gives
	// it back zoomed in.
	[Fact]
	public void ThePortraitZoomsInAndOutAndASaveKeepsItZoomed() {
		GameHost host = Free();
		// portret_use1 moves the portrait onto the sledzik object and marks it ItemUsed.
		// portret_use2 later puts it back and resets it to ItemNotSpawnedYet.
		host.Execute("click zdjecieObject");
		Assert.True(Playing(SiedzibaConsts.Cutscenes.portret_use1));
		Finish(host);
		Vector3 sledzik = M.CurrentScene.SceneObjects[SiedzibaConsts.Objects.sledzik].transform.position;
		Assert.Equal(AdventureState.ItemUsed, State(AdventureItemType.PortretSiedzibaWnetrze));
		Near(sledzik, Portrait().position);
		Assert.True(M.QuickLoad());
		host.Execute("wait 2");
		Assert.Equal(AdventureState.ItemUsed, State(AdventureItemType.PortretSiedzibaWnetrze));
		Near(sledzik, Portrait().position);
		// The loaded portrait keeps its position and also a scale of one, the zoomed-in scale.
		Near(Vector3.one, Portrait().localScale);
		host.Execute("click zdjecieObject");
		Assert.True(Playing(SiedzibaConsts.Cutscenes.portret_use2));
		Finish(host);
		Assert.Equal(AdventureState.ItemNotSpawnedYet, State(AdventureItemType.PortretSiedzibaWnetrze));
		// Back on the wall, the portrait sits at (24, 19, 2) with a scale of 0.07 in x and y and 1
		// in z.
		Near(new Vector3(24f, 19f, 2f), Portrait().position);
		Near(new Vector3(0.07f, 0.07f, 1f), Portrait().localScale);
	}
}
