/*
 * Drives the vault scene through a GameHost and then checks AdventureManager states, bar contents,
 * scene objects and colliders. Tests climb a ladder of start states. Free waits out the 15 s
 * entry, WithKey adds Xavier's first talk, and LakeBedKnown adds his second talk, the first rope
 * question and his fifth talk, in that order. PlayOut, Playing, State, Collider and Kretes come in
 * through the static import of HostRun. States that belong to other locations, such as the
 * magnet's and the episode 6 task's, are set directly with M.Trigger before the click that needs
 * them.
 */
using System;
using UnityEngine;
using Xunit;
using static HostRun;

// The vault (Sklepienie) through the host: Kretes's first entry, Xavier's talk that gives the key,
// the key on the door, the tile puzzle on the safe and the photo in it, Xavier's last talks and
// the rope once he has told of the lake bed, the magnet on the rope that ends the episode, saving.
public class SklepienieTests : IDisposable {
	/// <summary>
	/// Saved per test instance and written back in Dispose, because GameConfig.ShowSubtitles is
	/// global and one test turns it on.
	/// </summary>
	readonly bool showSubtitles = GameConfig.ShowSubtitles;
	public void Dispose() { GameConfig.ShowSubtitles = showSubtitles; }

	static AdventureManager M { get { return AdventureManager.Instance; } }
	/// <summary>
	/// Looks up a scene object by its SklepienieConsts id; tests read activeSelf on what it
	/// returns.
	/// </summary>
	static GameObject Object(int id) { return M.CurrentScene.SceneObjects[id]; }

	// The tiles that slide the puzzle from its start (cell 0_1 empty) to its solved layout.
	static readonly string[] Solution = { "1_1", "1_0", "0_0", "1_1", "1_0", "0_0", "2_0", "2_1", "0_0", "1_0", "0_2", "1_2", "2_2", "0_0", "1_0", "0_2", "1_2", "2_2", "0_2", "2_0", "1_1", "1_2", "2_0", "1_1", "2_1", "1_0", "1_1" };

	static GameHost Free() {
		GameHost host = HostRun.Start("Sklepienie");
		// Fifteen seconds covers pierwsze_wejscie, which is still playing one second into the run.
		host.Execute("wait 15");
		Assert.False(M.CutsceneScript.IsPlaying);
		return host;
	}

	static GameHost WithKey() {
		GameHost host = Free();
		// Xavier's first talk is what puts the key on the bar.
		PlayOut(host, "click XavierObject", SklepienieConsts.Cutscenes.Xavier_talk_1);
		return host;
	}

	// Xavier has told of the lake bed (it is open on the map), after the rope was asked about.
	public static GameHost LakeBedKnown() {
		// Builds on WithKey, so the key is on the bar here too.
		GameHost host = WithKey();
		PlayOut(host, "click XavierObject", SklepienieConsts.Cutscenes.Xavier_talk_2);
		PlayOut(host, "click lina", SklepienieConsts.Cutscenes.lina_first_ask);
		PlayOut(host, "click XavierObject", SklepienieConsts.Cutscenes.Xavier_talk_5);
		return host;
	}

	[Fact]
	public void KretesWalksInThenGoesWhereThePlayerClicks() {
		GameHost host = HostRun.Start("Sklepienie");
		host.Execute("wait 1");
		Assert.True(Playing(SklepienieConsts.Cutscenes.pierwsze_wejscie));
		// The first-entry trigger is already enabled while its cutscene plays.
		Assert.True(M.TriggerEnabled(AdventureTrigger.Verb_SklepienieFirstEnter));
		host.Execute("wait 14");
		Assert.False(M.CutsceneScript.IsPlaying);
		// Only movement is checked, not where he ends up, since one second need not bring him to
		// the clicked point.
		Vector3 start = Kretes();
		host.Execute("click WalkSurface0");
		host.Execute("wait 1");
		Assert.NotEqual(start, Kretes());
	}

	[Fact]
	public void XaviersFirstTalkPlaysBothVoicesAndGivesTheKey() {
		GameConfig.ShowSubtitles = true;
		GameHost host = Free();
		host.Execute("click XavierObject");
		Assert.True(Playing(SklepienieConsts.Cutscenes.Xavier_talk_1));
		string shown = "";
		// Appends the dump every 0.1 s while the cutscene plays, at most 1200 times or 120 s, so
		// both speakers' lines are caught even though neither need be on screen at the end.
		for (int i = 0; i < 1200 && M.CutsceneScript.IsPlaying; i++) {
			host.Execute("wait 0.1");
			shown += host.Execute("show");
		}
		Assert.Contains("[Sklepienie.kr_sk003]", shown);
		Assert.Contains("[Sklepienie.xa_sk004]", shown);
		// One talk moves four things: Xavier's talk state, the key to taken, the key onto the bar
		// and the photo task to in progress.
		Assert.Equal(AdventureState.NPCTalk1Finished, State(AdventureItemType.Xavier));
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.KluczSklepienie));
		Assert.True(M.ContainsItemUI(AdventureItemType.KluczSklepienie));
		Assert.Equal(AdventureState.TaskInProgress, State(AdventureItemType.E5_ZdjecieXavieraTask));
	}

	[Fact]
	public void TheKeyOpensTheDoorAndNotXavier() {
		GameHost host = WithKey();
		host.Execute("click pod_KluczSklepienie");
		host.Execute("click XavierObject");
		// Used on Xavier, the key is refused and stays ItemTaken; the five-second wait outlasts
		// the refusal before the key is picked again.
		Assert.True(Playing(GlobalCutscenes.KretesNoCanDo));
		host.Execute("wait 5");
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.KluczSklepienie));
		host.Execute("click pod_KluczSklepienie");
		// On the door the key is used up: the door goes to ItemState1 and the key to ItemFinished
		// and off the bar.
		PlayOut(host, "click drzwi", SklepienieConsts.Cutscenes.drzwi_open);
		Assert.Equal(AdventureState.ItemState1, State(AdventureItemType.DrzwiSklepienie));
		Assert.Equal(AdventureState.ItemFinished, State(AdventureItemType.KluczSklepienie));
		Assert.False(M.ContainsItemUI(AdventureItemType.KluczSklepienie));
		// Opening swaps the wall for rubble and turns off the door's collider, so the door can no
		// longer be clicked.
		Assert.False(Object(SklepienieConsts.Objects.scianaSklepienie).activeSelf);
		Assert.True(Object(SklepienieConsts.Objects.gruzSklepienie).activeSelf);
		Assert.False(Collider(SklepienieConsts.Colliders.drzwi).gameObject.activeSelf);
	}

	[Fact]
	public void TheSolvedPuzzleOpensTheSafeAndThePhotoIsTakenForTheBar() {
		GameHost host = Free();
		// The first click on the photo walks Kretes to the puzzle, which shows the ukladanka
		// object.
		PlayOut(host, "click zdjecie", SklepienieConsts.Cutscenes.ukladanka_walk);
		Assert.True(Object(SklepienieConsts.Objects.ukladanka).activeSelf);
		foreach (string tile in Solution) {
			// Checked before every slide, so the puzzle must not count as solved before its last
			// tile.
			Assert.Equal(AdventureState.ItemSpawned, State(AdventureItemType.ElementySklepienie));
			host.Execute("click " + tile);
			// 1.1 s gives each slide time to end before the next click, the same wait the
			// single-tile test uses.
			host.Execute("wait 1.1");
		}
		// After the 27th tile the tiles are finished, and the photo is spawned in the safe that is
		// now shown.
		Assert.Equal(AdventureState.ItemFinished, State(AdventureItemType.ElementySklepienie));
		Assert.Equal(AdventureState.ItemSpawned, State(AdventureItemType.ZdjecieSklepienie));
		Assert.True(Object(SklepienieConsts.Objects.sejfObject).activeSelf);
		Assert.True(Object(SklepienieConsts.Objects.zdjecieObject).activeSelf);
		// Waits out any cutscene the solve began, up to 30 s, before the photo is clicked again.
		for (int i = 0; i < 30 && M.CutsceneScript.IsPlaying; i++) host.Execute("wait 1");
		PlayOut(host, "click zdjecie", SklepienieConsts.Cutscenes.zdjecie_take);
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.ZdjecieSklepienie));
		// Taking the photo turns off both its collider and its object and puts it on the bar.
		Assert.False(Collider(SklepienieConsts.Colliders.zdjecie).gameObject.activeInHierarchy);
		Assert.False(Object(SklepienieConsts.Objects.zdjecieObject).activeSelf);
		Assert.True(M.ContainsItemUI(AdventureItemType.ZdjecieSklepienie));
	}

	[Fact]
	public void TheMagnetOnTheRopeEndsTheEpisode() {
		GameHost host = Free();
		// Sets the episode 6 task and the magnet's states directly; UpdateItemUI then shows
		// DJMagnes on the bar.
		M.Trigger(AdventureTrigger.Verb_E6_ZdemaskowacBurmistrzaTask_Start);
		M.Trigger(AdventureTrigger.Verb_DJMagnes_Talk1);
		M.Trigger(AdventureTrigger.Verb_DJMagnes_In);
		M.Trigger(AdventureTrigger.Verb_DJMagnes_Take);
		M.UpdateItemUI(AdventureItemType.DJMagnes);
		// The bar is opened and given 2 s before the magnet is picked from it.
		host.Execute("click InventoryButton");
		host.Execute("wait 2");
		host.Execute("click pod_DJMagnes");
		host.Execute("click lina");
		Assert.True(Playing(SklepienieConsts.Cutscenes.Kretes_Lina_talk_3));
		// Waits while the vault is still loaded, up to 60 s. Kretes_Lina_talk_3 ends by moving to
		// GniazdoSzczurow in episode 6, with the unmasking task finished.
		for (int i = 0; i < 60 && Application.loadedLevelName == "Sklepienie"; i++) host.Execute("wait 1");
		Assert.Equal("GniazdoSzczurow", Application.loadedLevelName);
		Assert.Equal(Episode.Episode6, M.CurrentEpisode);
		Assert.True(Playing(GniazdoSzczurowConsts.Cutscenes.reksio_enter));
		Assert.Equal(AdventureState.TaskFinished, State(AdventureItemType.E6_ZdemaskowacBurmistrzaTask));
	}

	[Fact]
	public void LoadingTheSaveAfterTheDoorOpenedGivesTheRubbleBack() {
		GameHost host = WithKey();
		host.Execute("click pod_KluczSklepienie");
		PlayOut(host, "click drzwi", SklepienieConsts.Cutscenes.drzwi_open);
		// After the load, the saved door state shows in the scene itself, not only in the state
		// table: wall off, rubble on, collider off.
		Assert.True(M.QuickLoad());
		host.Execute("wait 2");
		Assert.Equal("Sklepienie", Application.loadedLevelName);
		Assert.Equal(AdventureState.ItemState1, State(AdventureItemType.DrzwiSklepienie));
		// Xavier's first talk, which came before the door, is kept too.
		Assert.Equal(AdventureState.NPCTalk1Finished, State(AdventureItemType.Xavier));
		Assert.False(M.ContainsItemUI(AdventureItemType.KluczSklepienie));
		Assert.False(Object(SklepienieConsts.Objects.scianaSklepienie).activeSelf);
		Assert.True(Object(SklepienieConsts.Objects.gruzSklepienie).activeSelf);
		Assert.False(Collider(SklepienieConsts.Colliders.drzwi).gameObject.activeSelf);
	}

	[Fact]
	public void WithoutTheKeyTheDoorIsOnlyTried() {
		GameHost host = Free();
		// Without the key, the door plays drzwi_closed and nothing about it changes.
		PlayOut(host, "click drzwi", SklepienieConsts.Cutscenes.drzwi_closed);
		Assert.Equal(AdventureState.ItemSpawned, State(AdventureItemType.DrzwiSklepienie));
		Assert.True(Object(SklepienieConsts.Objects.scianaSklepienie).activeSelf);
		Assert.True(Collider(SklepienieConsts.Colliders.drzwi).gameObject.activeSelf);
	}

	// Only a tile beside the empty cell (0_1 at the start) slides, into that cell.
	[Fact]
	public void APuzzleTileSlidesOnlyIntoTheEmptyCell() {
		GameHost host = Free();
		PlayOut(host, "click zdjecie", SklepienieConsts.Cutscenes.ukladanka_walk);
		// At the start 0_1 is empty: 2_2 is not next to it and 1_1 is.
		Transform far = GameObject.Find("/swiat2D/ukladanka/2_2").transform, near = GameObject.Find("/swiat2D/ukladanka/1_1").transform;
		Vector3 farAt = far.position, left = GameObject.Find("/swiat2D/ukladanka/0_0").transform.position, right = GameObject.Find("/swiat2D/ukladanka/0_2").transform.position;
		host.Execute("click 2_2");
		host.Execute("wait 1.1");
		// Exact equality: a tile that may not slide does not move at all.
		Assert.Equal(farAt, far.position);
		host.Execute("click 1_1");
		host.Execute("wait 1.1");
		// After the slide, 1_1 stands where 0_1 was, midway between 0_0 and 0_2 at their row's
		// height. With 0_0 at x -1 and 0_2 at x 1, it would be at x 0.
		Assert.Equal((left.x + right.x) / 2f, near.position.x, 3);
		Assert.Equal(left.y, near.position.y, 3);
		// One slide solves nothing.
		Assert.Equal(AdventureState.ItemSpawned, State(AdventureItemType.ElementySklepienie));
	}

	[Fact]
	public void TheRopeIsFirstAskedAboutForTheCostumeThenOnlyAgain() {
		GameHost host = Free();
		// TriggerKostium is read through the task item found by type. The test compares before and
		// after instead of assuming a start value.
		int kostium = ((E6_ZdemaskowacBurmistrzaTask)M.FindItem(AdventureItemType.E6_ZdemaskowacBurmistrzaTask)).TriggerKostium;
		PlayOut(host, "click lina", SklepienieConsts.Cutscenes.lina_first_ask);
		Assert.True(M.TriggerEnabled(AdventureTrigger.Verb_SklepienieLinaFirst));
		// The first question raises the count by one, say from 2 to 3, and enables
		// Verb_SklepienieLinaFirst.
		Assert.Equal(kostium + 1, ((E6_ZdemaskowacBurmistrzaTask)M.FindItem(AdventureItemType.E6_ZdemaskowacBurmistrzaTask)).TriggerKostium);
		PlayOut(host, "click lina", SklepienieConsts.Cutscenes.lina_ask);
		// Asking again plays lina_ask and leaves the count as it was, so the rope gives the
		// costume one step only.
		Assert.Equal(kostium + 1, ((E6_ZdemaskowacBurmistrzaTask)M.FindItem(AdventureItemType.E6_ZdemaskowacBurmistrzaTask)).TriggerKostium);
	}

	// Once Xavier has told of the lake bed, the rope is Kretes's to look down and Xavier has his
	// last talk, after which Kretes leaves him hammering.
	[Fact]
	public void XaviersLastTalksAndTheRopeOnceTheLakeBedIsKnown() {
		GameHost host = LakeBedKnown();
		// With the lake bed known, the rope plays Kretes_Lina_talk_1; once the magnet task has
		// started, it plays Kretes_Lina_talk_2.
		PlayOut(host, "click lina", SklepienieConsts.Cutscenes.Kretes_Lina_talk_1);
		// The magnet task starts where the costume's clues come together, elsewhere in the town.
		M.Trigger(AdventureTrigger.Verb_E5_MagnesTask_Start);
		PlayOut(host, "click lina", SklepienieConsts.Cutscenes.Kretes_Lina_talk_2);
		// Xavier_talk_end finishes Xavier; clicking him again then plays Xavier_talk_4, and his
		// state stays ItemFinished.
		PlayOut(host, "click XavierObject", SklepienieConsts.Cutscenes.Xavier_talk_end);
		Assert.Equal(AdventureState.ItemFinished, State(AdventureItemType.Xavier));
		PlayOut(host, "click XavierObject", SklepienieConsts.Cutscenes.Xavier_talk_4);
		Assert.Equal(AdventureState.ItemFinished, State(AdventureItemType.Xavier));
	}
}
