/*
 * Plays the village scene through a GameHost and checks adventure states, carried items, scene
 * objects and scene changes after each click. The helpers build on each other. Free starts the
 * scene and waits out its opening. PlayOut runs a command, requires that the named cutscene
 * started, and waits for it to end. Use picks an item's pod_ button and then clicks a target
 * through PlayOut. Heart chains these calls to take both coconuts and the puffball's heart. State
 * and positions are read straight from AdventureManager.Instance, so every test depends on the
 * single manager that the host's scene sets up.
 */
using System;
using UnityEngine;
using Xunit;

// The village (Wioska) through the host: the princess's spy test in the opening, the coconuts
// taken and put against the puffball, its heart given to her, the gate to the cave and the way
// back into the chute, the return from the cave with the box and the crook it frees, saving.
public class WioskaTests : IDisposable {
	/// <summary>
	/// There is no constructor here, so subtitles stay as configured unless a test turns them on;
	/// Dispose puts this captured value back.
	/// </summary>
	readonly bool showSubtitles = GameConfig.ShowSubtitles;
	public void Dispose() { GameConfig.ShowSubtitles = showSubtitles; }

	static AdventureManager M { get { return AdventureManager.Instance; } }
	static AdventureState State(AdventureItemType item) { return M.FindItem(item).CurrentState; }
	static bool Playing(int cutscene) { return M.CutsceneScript.IsCutscenePlaying(cutscene); }
	static Vector3 Reksio() { return M.GetAdventureNPC(AdventureItemType.Reksio).NPCObject.transform.position; }
	/// <summary>
	/// Colliders are indexed by the ids in WioskaConsts.Colliders.
	/// </summary>
	static ObserverCollider Collider(int id) { return M.CurrentScene.Colliders[id]; }

	static void Done(GameHost host) {
		// Waits at most 120 one-second steps. A cutscene still playing after that fails the
		// assertion instead of hanging the run.
		for (int i = 0; i < 120 && M.CutsceneScript.IsPlaying; i++) host.Execute("wait 1");
		Assert.False(M.CutsceneScript.IsPlaying);
	}

	// The scene after its opening, with the player in control.
	static GameHost Free() {
		GameHost host = HostRun.Start("Wioska");
		host.Execute("wait 1");
		Done(host);
		return host;
	}

	static void PlayOut(GameHost host, string command, int cutscene) {
		host.Execute(command);
		// The cutscene must already be playing when Execute returns, so the command has to start
		// it within that same call.
		Assert.True(Playing(cutscene));
		Done(host);
	}

	static void Use(GameHost host, string item, string target, int cutscene) {
		host.Execute("click pod_" + item);
		PlayOut(host, "click " + target, cutscene);
	}

	// Both coconuts put against the puffball, its heart pulled out.
	static void Heart(GameHost host) {
		// Both coconuts are taken before either is used. The puffball's heart is taken last, once
		// two uses have made it Ready.
		PlayOut(host, "click kokos1", WioskaConsts.Cutscenes.kokos1_take);
		PlayOut(host, "click kokos2", WioskaConsts.Cutscenes.kokos2_take);
		Use(host, "Kokos1Wioska", "purchawa", WioskaConsts.Cutscenes.kokos1_use);
		Use(host, "Kokos2Wioska", "purchawa", WioskaConsts.Cutscenes.kokos2_use);
		PlayOut(host, "click purchawa", WioskaConsts.Cutscenes.purchawa_take);
	}

	[Fact]
	public void ThePrincessSetsTheSpyTestWithSubtitlesThenReksioWalksWhereThePlayerClicks() {
		GameConfig.ShowSubtitles = true;
		GameHost host = HostRun.Start("Wioska");
		host.Execute("wait 1");
		Assert.True(Playing(WioskaConsts.Cutscenes.test_szpiega_start));
		string said = "";
		// Polls up to 60 × 0.5 = 30 seconds. The needle begins with a double quote, so only the
		// key shown right after a quote counts.
		for (int i = 0; i < 60 && !said.Contains("\"[Wioska.kl_ww001]"); i++) { host.Execute("wait 0.5"); said = host.Execute("show"); }
		Assert.Contains("\"[Wioska.kl_ww001]", said);
		Done(host);
		// Once the opening ends, the spy test is running and the puffball is in the scene.
		Assert.Equal(AdventureState.TaskInProgress, State(AdventureItemType.E4_TestSzpiegaTask));
		Assert.Equal(AdventureState.ItemSpawned, State(AdventureItemType.PurchawaWioska));
		Vector3 start = Reksio();
		host.Execute("click WalkSurface0");
		host.Execute("wait 1");
		// Any change of position within a second shows the walk started.
		Assert.NotEqual(start, Reksio());
	}

	[Fact]
	public void TheTakenCoconutLeavesTheVillageForTheBar() {
		GameHost host = Free();
		PlayOut(host, "click kokos1", WioskaConsts.Cutscenes.kokos1_take);
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.Kokos1Wioska));
		// This is the host's exact reply for a click on an object no longer in the scene.
		Assert.Equal("no object kokos1\n", host.Execute("click kokos1"));
		Assert.Contains(M.GetAdventureItem(AdventureItemType.Kokos1Wioska), M.CarriedItems);
		// Inventory entries in the show output start on a new line with the item name followed by
		// " (".
		Assert.Contains("\nKokos1Wioska (", host.Execute("show"));
	}

	// The coconuts go against the puffball (one: Mixed, both: Ready), not on the princess; then its
	// heart comes out, and given to her it ends the test.
	[Fact]
	public void TheCoconutsReadyThePuffballWhoseHeartGivenToThePrincessEndsTheTest() {
		GameHost host = Free();
		PlayOut(host, "click kokos1", WioskaConsts.Cutscenes.kokos1_take);
		// Using a coconut on the princess only plays the generic refusal and leaves the coconut
		// carried.
		Use(host, "Kokos1Wioska", "KrolewnaObject", GlobalCutscenes.ReksioNoCanDo);
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.Kokos1Wioska));
		Use(host, "Kokos1Wioska", "purchawa", WioskaConsts.Cutscenes.kokos1_use);
		Assert.Equal(AdventureState.ItemFinished, State(AdventureItemType.Kokos1Wioska));
		// One coconut turns the puffball Mixed and shows kokosPurchawa1; the second coconut makes
		// it Ready.
		Assert.Equal(AdventureState.ItemMixed, State(AdventureItemType.PurchawaWioska));
		Assert.True(M.CurrentScene.SceneObjects[WioskaConsts.Objects.kokosPurchawa1].activeSelf);
		// A used coconut disappears from the shown inventory.
		Assert.DoesNotContain("Kokos1Wioska (", host.Execute("show"));
		PlayOut(host, "click kokos2", WioskaConsts.Cutscenes.kokos2_take);
		Use(host, "Kokos2Wioska", "purchawa", WioskaConsts.Cutscenes.kokos2_use);
		Assert.Equal(AdventureState.ItemReady, State(AdventureItemType.PurchawaWioska));
		PlayOut(host, "click purchawa", WioskaConsts.Cutscenes.purchawa_take);
		Assert.Contains(M.GetAdventureItem(AdventureItemType.PurchawaWioska), M.CarriedItems);
		Use(host, "PurchawaWioska", "KrolewnaObject", WioskaConsts.Cutscenes.purchawa_give);
		Assert.Equal(AdventureState.TaskFinished, State(AdventureItemType.E4_TestSzpiegaTask));
		Assert.Equal(AdventureState.ItemFinished, State(AdventureItemType.PurchawaWioska));
		// Both coconuts and the heart are finished, so nothing is carried.
		Assert.Empty(M.CarriedItems);
	}

	// Before the coconuts the puffball is only searched.
	[Fact]
	public void ThePuffballWithoutCoconutsIsOnlySearched() {
		GameHost host = Free();
		// Without coconuts the click plays purchawa_use, not purchawa_take, and the heart object
		// sercePurchawy2 stays hidden.
		PlayOut(host, "click purchawa", WioskaConsts.Cutscenes.purchawa_use);
		Assert.Equal(AdventureState.ItemSpawned, State(AdventureItemType.PurchawaWioska));
		Assert.Empty(M.CarriedItems);
		Assert.False(M.CurrentScene.SceneObjects[WioskaConsts.Objects.sercePurchawy2].activeSelf);
	}

	[Fact]
	public void TalkingToThePrincessPlaysHerLineWithItsSubtitle() {
		GameConfig.ShowSubtitles = true;
		GameHost host = Free();
		host.Execute("click KrolewnaObject");
		Assert.True(Playing(WioskaConsts.Cutscenes.krolewna_talk0));
		string said = "";
		// Polls up to 30 seconds for the subtitle key.
		for (int i = 0; i < 60 && !said.Contains("[Wioska.kl_ww013]"); i++) { host.Execute("wait 0.5"); said = host.Execute("show"); }
		Assert.Contains("[Wioska.kl_ww013]", said);
		Done(host);
	}

	// After the test she has her long talk, then repeats herself.
	[Fact]
	public void AfterTheTestThePrincessHasHerLongTalkThenAnother() {
		GameHost host = Free();
		Heart(host);
		Use(host, "PurchawaWioska", "KrolewnaObject", WioskaConsts.Cutscenes.purchawa_give);
		PlayOut(host, "click KrolewnaObject", WioskaConsts.Cutscenes.krolewna_talk1);
		// After the long talk the talk trigger is enabled, so the next click plays krolewna_talk2.
		Assert.True(M.TriggerEnabled(AdventureTrigger.Verb_KrolewnaTalk));
		PlayOut(host, "click KrolewnaObject", WioskaConsts.Cutscenes.krolewna_talk2);
	}

	// Back from the chute (as its way out leads) the test is set: Reksio walks in, no opening again.
	[Fact]
	public void TheWayIntoTheChuteLeadsToTheChuteAndBackReksioOnlyWalksIn() {
		GameHost host = Free();
		PlayOut(host, "click zsypWioska", WioskaConsts.Cutscenes.wyjscie_do_zsypu);
		// Waits up to 20 seconds for Unity to report the chute level loaded.
		for (int i = 0; i < 20 && Application.loadedLevelName != "Zsyp"; i++) host.Execute("wait 1");
		Assert.Equal("Zsyp", Application.loadedLevelName);
		Assert.Equal(Location.Wioska, M.PrevLocation);
		// Setting the location back to the village stands in for walking out of the chute.
		M.SetLocation(Location.Wioska);
		for (int i = 0; i < 20 && Application.loadedLevelName != "Wioska"; i++) host.Execute("wait 0.5");
		// The extra half second lets the entry cutscene begin after the level name has changed.
		host.Execute("wait 0.5");
		Assert.True(Playing(WioskaConsts.Cutscenes.wejscie_ze_zsypu));
		Assert.False(Playing(WioskaConsts.Cutscenes.test_szpiega_start));
		Done(host);
	}

	// The gate to the cave is shut during the test and opens when it is passed.
	[Fact]
	public void TheGateToTheCaveOpensOnlyOnceTheTestIsPassed() {
		GameHost host = Free();
		// During the test the gate click plays wyjscie_grota_close and the level stays the
		// village.
		PlayOut(host, "click grotaWioska", WioskaConsts.Cutscenes.wyjscie_grota_close);
		Assert.Equal("Wioska", Application.loadedLevelName);
		Heart(host);
		Use(host, "PurchawaWioska", "KrolewnaObject", WioskaConsts.Cutscenes.purchawa_give);
		host.Execute("click grotaWioska");
		Assert.True(Playing(WioskaConsts.Cutscenes.wyjscie_do_groty_weza));
		// Waits up to 40 seconds for the cave level.
		for (int i = 0; i < 40 && Application.loadedLevelName != "GrotaWeza"; i++) host.Execute("wait 1");
		Assert.Equal("GrotaWeza", Application.loadedLevelName);
	}

	// Back from the cave after the elephant, the princess greets Reksio and waits for the box; the
	// box given, the crook can be taken (before, Reksio has no use for it).
	[Fact]
	public void BackFromTheCaveWithTheBoxThePrincessTakesItAndTheCrookCanBeTaken() {
		GameHost host = Free();
		// Before the box is given, the crook is not spawned and clicking it only plays the
		// refusal.
		PlayOut(host, "click pastoral", GlobalCutscenes.ReksioNoCanDo);
		Assert.Equal(AdventureState.ItemNotSpawnedYet, State(AdventureItemType.PastoralWioska));
		Heart(host);
		Use(host, "PurchawaWioska", "KrolewnaObject", WioskaConsts.Cutscenes.purchawa_give);
		// The elephant is forced to finished instead of being played in the cave; then the
		// location is set to the cave and its exit clicked.
		M.FindItem(AdventureItemType.SlonGrota).CurrentState = AdventureState.ItemFinished;
		M.SetLocation(Location.GrotaWeza);
		host.Execute("wait 2");
		Done(host);
		host.Execute("click wioskaGrota");
		for (int i = 0; i < 40 && Application.loadedLevelName != "Wioska"; i++) host.Execute("wait 1");
		host.Execute("wait 1");
		Assert.True(Playing(WioskaConsts.Cutscenes.wejscie_z_groty_z_puszka));
		Done(host);
		// The greeting leaves the princess at NPCTalk3Finished, waiting for the box.
		Assert.Equal(AdventureState.NPCTalk3Finished, State(AdventureItemType.Krolewna));
		// UpdateItemUI for Pudelko is called directly, and the inventory is opened so the box's
		// pod_ button can be clicked.
		M.UpdateItemUI(AdventureItemType.Pudelko);
		host.Execute("click InventoryButton");
		host.Execute("wait 2");
		Use(host, "Pudelko", "KrolewnaObject", WioskaConsts.Cutscenes.krolewna_use_pudelko);
		Assert.Equal(AdventureState.ItemFinished, State(AdventureItemType.Krolewna));
		PlayOut(host, "click pastoral", WioskaConsts.Cutscenes.pastoral_take);
		// Only after the box is given does the crook click play pastoral_take and put the crook in
		// the carried items.
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.PastoralWioska));
		Assert.Contains(M.GetAdventureItem(AdventureItemType.PastoralWioska), M.CarriedItems);
	}

	[Fact]
	public void LoadingTheSaveAfterACoconutIsPutGivesBackThePuffballAndTheCoconut() {
		GameHost host = Free();
		PlayOut(host, "click kokos1", WioskaConsts.Cutscenes.kokos1_take);
		Use(host, "Kokos1Wioska", "purchawa", WioskaConsts.Cutscenes.kokos1_use);
		PlayOut(host, "click kokos2", WioskaConsts.Cutscenes.kokos2_take);
		// True means a save was found and loaded.
		Assert.True(M.QuickLoad());
		host.Execute("wait 2");
		Assert.Equal("Wioska", Application.loadedLevelName);
		Assert.False(M.CutsceneScript.IsPlaying);
		// The loaded state matches the state just before loading: the puffball Mixed, coconut one
		// used, coconut two taken.
		Assert.Equal(AdventureState.ItemMixed, State(AdventureItemType.PurchawaWioska));
		Assert.Equal(AdventureState.ItemFinished, State(AdventureItemType.Kokos1Wioska));
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.Kokos2Wioska));
		// The scene is rebuilt from those states. Coconut one shows on the puffball, while coconut
		// two neither shows there nor has its pick-up collider active.
		Assert.True(M.CurrentScene.SceneObjects[WioskaConsts.Objects.kokosPurchawa1].activeSelf);
		Assert.False(M.CurrentScene.SceneObjects[WioskaConsts.Objects.kokosPurchawa2].activeSelf);
		Assert.False(Collider(WioskaConsts.Colliders.kokos2).gameObject.activeSelf);
		host.Execute("click InventoryButton");
		host.Execute("wait 2");
		Assert.Contains("\nKokos2Wioska (", host.Execute("show"));
		Assert.DoesNotContain("Kokos1Wioska (", host.Execute("show"));
	}
}
