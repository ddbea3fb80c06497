using System;
using UnityEngine;
using Xunit;
using static HostRun;

// The snake's cave (GrotaWeza) through the host, started by name in its episode, 4 (the opening
// of Reksio spat out by the snake is in Animation2DTests): the walk in, Manuel's talk and
// his blast, Kogut's talks and (after a trip out to the village) his elephant task, the barrels
// taken and loaded onto the elephant, the way out, saving. The outro variant (GrotaWezaOutro) is
// reached by no code and places no hero: not here.
public class GrotaWezaTests : IDisposable {
	readonly bool showSubtitles = GameConfig.ShowSubtitles;
	public void Dispose() { GameConfig.ShowSubtitles = showSubtitles; }

	static AdventureManager M { get { return AdventureManager.Instance; } }

	// Started by name: the cave's opening for any way in but the village's gate, Reksio spat out.
	static GameHost Enter() {
		GameHost host = HostRun.Start("GrotaWeza");
		host.Execute("wait 1");
		return host;
	}

	// The first way in, from the village (started by name, in episode 4 too) through its gate, set
	// here: the gate opens after the village's spy test (played in WioskaTests).
	static GameHost FromTheVillage() {
		GameHost host = HostRun.Start("Wioska");
		host.Execute("wait 1");
		Done(host);
		M.SetLocation(Location.GrotaWeza);
		host.Execute("wait 1");
		Assert.True(Playing(GrotaWezaConsts.Cutscenes.grota_weza_wejscie));
		Done(host);
		return host;
	}

	static GameHost Free() {
		GameHost host = Enter();
		Done(host);
		return host;
	}

	// Out to the village and (as the map would take him; the village's gate back opens only after
	// its own spy test, not played here) back into the cave, walking in.
	static void Trip(GameHost host) {
		host.Execute("click wioskaGrota");
		Assert.True(Playing(GrotaWezaConsts.Cutscenes.grota_weza_wyjscie));
		for (int i = 0; i < 40 && Application.loadedLevelName != "Wioska"; i++) host.Execute("wait 1");
		Assert.Equal("Wioska", Application.loadedLevelName);
		host.Execute("wait 1");
		M.SetLocation(Location.GrotaWeza);
		host.Execute("wait 1");
		Assert.True(Playing(GrotaWezaConsts.Cutscenes.grota_weza_wejscie));
		Done(host);
	}

	// Kogut's first talk, the trip out, then Kogut's elephant task.
	static GameHost Task() {
		GameHost host = Free();
		PlayOut(host, "click KogutObject", GrotaWezaConsts.Cutscenes.kogut_talk_first);
		Trip(host);
		PlayOut(host, "click KogutObject", GrotaWezaConsts.Cutscenes.kogut_start_task);
		Assert.Equal(AdventureState.TaskInProgress, State(AdventureItemType.E4_ElephantTask));
		return host;
	}

	static void Load(GameHost host, string item, string target, int cutscene) {
		host.Execute("click pod_" + item);
		PlayOut(host, "click " + target, cutscene);
	}

	[Fact]
	public void StartedByNameReksioIsSpatOutThenWalksWhereThePlayerClicks() {
		GameHost host = Enter();
		Assert.Equal("GrotaWeza", Application.loadedLevelName);
		Assert.True(Playing(GrotaWezaConsts.Cutscenes.wyplucie_przez_weza));
		Done(host);
		Vector3 start = Reksio();
		host.Execute("click WalkSurface0");
		host.Execute("wait 1");
		Assert.NotEqual(start, Reksio());
	}

	[Fact]
	public void TheTakenBarrelLeavesTheCaveForTheBar() {
		GameHost host = Free();
		PlayOut(host, "click beczka1", GrotaWezaConsts.Cutscenes.beczka1_take);
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.Beczka1Grota));
		Assert.False(Collider(GrotaWezaConsts.Colliders.beczka1).gameObject.activeInHierarchy);
		Assert.Equal("no object beczka1\n", host.Execute("click beczka1"));
		Assert.Contains(M.GetAdventureItem(AdventureItemType.Beczka1Grota), M.CarriedItems);
		Assert.Contains("\nBeczka1Grota (", host.Execute("show"));
	}

	[Fact]
	public void ManuelsFirstTalkIsSubtitledAndEndsWithTheBlastThenHeAndKogutRepeatThemselves() {
		GameConfig.ShowSubtitles = true;
		GameHost host = FromTheVillage();
		host.Execute("click ManuelObject");
		Assert.True(Playing(GrotaWezaConsts.Cutscenes.manuel_talk_first));
		string said = "";
		for (int i = 0; i < 40 && !said.Contains("ma_gw006]"); i++) { host.Execute("wait 0.5"); said = host.Execute("show"); }
		Assert.Contains("ma_gw006]", said);
		Done(host);
		Assert.True(M.TriggerEnabled(AdventureTrigger.Verb_Wybuch));
		Assert.Equal(AdventureState.NPCTalk1Finished, State(AdventureItemType.Manuel));
		PlayOut(host, "click ManuelObject", GrotaWezaConsts.Cutscenes.manuel_talk_second);
		PlayOut(host, "click KogutObject", GrotaWezaConsts.Cutscenes.kogut_talk_first);
		PlayOut(host, "click KogutObject", GrotaWezaConsts.Cutscenes.kogut_talk_second);
		Assert.Equal(AdventureState.TaskNotStartedYet, State(AdventureItemType.E4_ElephantTask));
	}

	// Started by name the cave is in episode 4, whose start readies Kogut's task for him to give.
	[Fact]
	public void StartedByNameAfterKogutsTaskTheBarrelGoesOnTheElephantAndNotOnKogut() {
		GameHost host = Task();
		Assert.Equal(Episode.Episode4, M.CurrentEpisode);
		PlayOut(host, "click beczka1", GrotaWezaConsts.Cutscenes.beczka1_take);
		host.Execute("click pod_Beczka1Grota");
		host.Execute("click KogutObject");
		Assert.True(Playing(GlobalCutscenes.ReksioNoCanDo));
		Done(host);
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.Beczka1Grota));
		Load(host, "Beczka1Grota", "slon", GrotaWezaConsts.Cutscenes.beczka1_put);
		Assert.Equal(AdventureState.ItemFinished, State(AdventureItemType.Beczka1Grota));
		Assert.Equal(AdventureState.ItemState1, State(AdventureItemType.SlonGrota));
		Assert.Empty(M.CarriedItems);
		Assert.DoesNotContain("Beczka1Grota (", host.Execute("show"));
	}

	// Manuel lets nothing on before Kogut's task, and the broom (it ends the task) only last.
	[Fact]
	public void ManuelRefusesLoadsBeforeTheTaskAndTheBroomBeforeTheRest() {
		GameHost host = Free();
		PlayOut(host, "click miotla", GrotaWezaConsts.Cutscenes.miotla_take);
		Load(host, "MiotlaGrota", "slon", GrotaWezaConsts.Cutscenes.bad_elephant_manuel);
		PlayOut(host, "click KogutObject", GrotaWezaConsts.Cutscenes.kogut_talk_first);
		Trip(host);
		PlayOut(host, "click KogutObject", GrotaWezaConsts.Cutscenes.kogut_start_task);
		Load(host, "MiotlaGrota", "slon", GrotaWezaConsts.Cutscenes.bad_elephant_manuel);
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.MiotlaGrota));
		Assert.Equal(AdventureState.ItemSpawned, State(AdventureItemType.SlonGrota));
		Assert.Equal(AdventureState.TaskInProgress, State(AdventureItemType.E4_ElephantTask));
	}

	// After Kogut's first talk the trip out is what he waits for before the task.
	[Fact]
	public void TheWayOutLeadsToTheVillageAndBackKogutGivesTheTask() {
		GameHost host = Free();
		PlayOut(host, "click KogutObject", GrotaWezaConsts.Cutscenes.kogut_talk_first);
		host.Execute("click wioskaGrota");
		Assert.True(Playing(GrotaWezaConsts.Cutscenes.grota_weza_wyjscie));
		for (int i = 0; i < 40 && Application.loadedLevelName != "Wioska"; i++) host.Execute("wait 1");
		Assert.Equal("Wioska", Application.loadedLevelName);
		Assert.Equal(Location.GrotaWeza, M.PrevLocation);
		Assert.Equal(AdventureState.NPCTalk2Finished, State(AdventureItemType.Kogut));
		M.SetLocation(Location.GrotaWeza);
		host.Execute("wait 1");
		Done(host);
		PlayOut(host, "click KogutObject", GrotaWezaConsts.Cutscenes.kogut_start_task);
		Assert.Equal(AdventureState.TaskInProgress, State(AdventureItemType.E4_ElephantTask));
		PlayOut(host, "click KogutObject", GrotaWezaConsts.Cutscenes.kogut_poucza);
	}

	[Fact]
	public void LoadingTheSaveGivesBackTheLoadedAndTheCarriedBarrelAndTheCountGoesOn() {
		GameHost host = Task();
		PlayOut(host, "click beczka1", GrotaWezaConsts.Cutscenes.beczka1_take);
		PlayOut(host, "click beczka2", GrotaWezaConsts.Cutscenes.beczka2_take);
		Load(host, "Beczka1Grota", "slon", GrotaWezaConsts.Cutscenes.beczka1_put);
		Assert.True(M.QuickLoad());
		host.Execute("wait 2");
		Assert.Equal("GrotaWeza", Application.loadedLevelName);
		Assert.Equal(AdventureState.ItemFinished, State(AdventureItemType.Beczka1Grota));
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.Beczka2Grota));
		Assert.Equal(AdventureState.ItemState1, State(AdventureItemType.SlonGrota));
		Assert.Equal(AdventureState.NPCTalk3Finished, State(AdventureItemType.Kogut));
		Assert.False(Collider(GrotaWezaConsts.Colliders.beczka2).gameObject.activeSelf);
		host.Execute("click InventoryButton");
		host.Execute("wait 2");
		Assert.Contains("\nBeczka2Grota (", host.Execute("show"));
		Load(host, "Beczka2Grota", "slon", GrotaWezaConsts.Cutscenes.beczka2_put);
		Assert.Equal(AdventureState.ItemState2, State(AdventureItemType.SlonGrota));
	}
}
