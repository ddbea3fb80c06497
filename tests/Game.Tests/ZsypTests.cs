/*
 * Plays the chute scene through a GameHost and checks cutscenes, item states, the inventory and
 * scene changes. Playing, State and Collider are not defined in this class and come from the
 * static import of HostRun. Free waits a flat 60 seconds for the fall-in opening rather than
 * polling. The other tests also use fixed waits, so each one assumes its cutscene ends within that
 * time.
 */
using System;
using UnityEngine;
using Xunit;
using static HostRun;

// The chute (Zsyp) through the host: Reksio falls in and meets Pingiel, takes the junk lying there,
// talks to Pingiel, flies out on the balloons with the village's crook, walks out to the village,
// saving.
public class ZsypTests : IDisposable {
	readonly bool showSubtitles = GameConfig.ShowSubtitles;
	public void Dispose() { GameConfig.ShowSubtitles = showSubtitles; }

	static AdventureManager M { get { return AdventureManager.Instance; } }

	// The scene after its opening, with the player in control.
	static GameHost Free() {
		GameHost host = HostRun.Start("Zsyp");
		host.Execute("wait 60");
		Assert.False(M.CutsceneScript.IsPlaying);
		return host;
	}

	[Fact]
	public void ReksioFallsInMeetsPingielAndThenThePlayerHasControl() {
		GameConfig.ShowSubtitles = true;
		GameHost host = HostRun.Start("Zsyp");
		host.Execute("wait 3");
		// At 3 seconds the fall-in cutscene is playing; 3 + 57 = 60 seconds gives it time to
		// finish.
		Assert.True(Playing(ZsypConsts.Cutscenes.reksio_normal_enter));
		host.Execute("wait 57");
		Assert.False(M.CutsceneScript.IsPlaying);
		Assert.True(M.TriggerEnabled(AdventureTrigger.Verb_AgrafkiTake));
		// The NPC Reksio and the scene's ReksioObject must be the same GameObject, or the walk
		// check below would watch the wrong object.
		Assert.Equal(M.GetAdventureNPC(AdventureItemType.Reksio).NPCObject, M.CurrentScene.SceneObjects[ZsypConsts.Objects.ReksioObject]);
		Vector3 start = M.GetAdventureNPC(AdventureItemType.Reksio).NPCObject.transform.position;
		host.Execute("click WalkSurface0");
		host.Execute("wait 2");
		Assert.NotEqual(start, M.GetAdventureNPC(AdventureItemType.Reksio).NPCObject.transform.position);
	}

	[Fact]
	public void TheTakenBarrelLeavesTheChuteForTheBar() {
		GameHost host = Free();
		host.Execute("click beczka");
		// A fixed 20 seconds covers the take cutscene.
		host.Execute("wait 20");
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.BeczkaZsyp));
		// activeInHierarchy is also false when a parent is inactive, so this holds however the
		// collider was hidden.
		Assert.False(Collider(ZsypConsts.Colliders.beczka).gameObject.activeInHierarchy);
		Assert.Contains(M.GetAdventureItem(AdventureItemType.BeczkaZsyp), M.CarriedItems);
		Assert.Contains("\nBeczkaZsyp (", host.Execute("show"));
	}

	[Fact]
	public void TheCrookOnTheBalloonsFliesReksioOutAndTheBarrelDoesNot() {
		GameHost host = Free();
		host.Execute("click beczka");
		host.Execute("wait 20");
		// UpdateItemUI for the crook is called directly so that it has a pod_ button next to the
		// barrel.
		M.UpdateItemUI(AdventureItemType.PastoralWioska);
		host.Execute("click InventoryButton");
		host.Execute("wait 2");
		host.Execute("click pod_BeczkaZsyp");
		host.Execute("click balon");
		// The barrel on the balloons only plays the refusal; the 5-second wait lets it end before
		// the crook is tried.
		Assert.True(Playing(GlobalCutscenes.ReksioNoCanDo));
		host.Execute("wait 5");
		host.Execute("click pod_PastoralWioska");
		host.Execute("click balon");
		Assert.True(Playing(ZsypConsts.Cutscenes.balon_use_with));
		host.Execute("wait 30");
		Assert.Equal("Wysypisko", Application.loadedLevelName);
		// Flying out ends in Wysypisko with episode 5 started and the crook gone from the item UI.
		Assert.Equal(Episode.Episode5, M.CurrentEpisode);
		Assert.True(Playing(WysypiskoConsts.Cutscenes.episode5enter));
		Assert.False(M.ContainsItemUI(AdventureItemType.PastoralWioska));
	}

	[Fact]
	public void TalkingToPingielPlaysHisLineWithItsSubtitle() {
		GameConfig.ShowSubtitles = true;
		GameHost host = Free();
		host.Execute("click PingielObject");
		Assert.True(Playing(ZsypConsts.Cutscenes.pingiel1));
		string shown = "";
		// Polls up to 80 × 0.25 = 20 seconds for Pingiel's line.
		for (int i = 0; i < 80 && !shown.Contains("\"[Zsyp.pi_zs029]"); i++) {
			host.Execute("wait 0.25");
			shown = host.Execute("show");
		}
		Assert.Contains("\"[Zsyp.pi_zs029]", shown);
		host.Execute("wait 8");
		Assert.False(M.CutsceneScript.IsPlaying);
	}

	// Once some junk is taken, Pingiel's second talk plays.
	[Fact]
	public void AfterATakePingielTalksOfSomethingElse() {
		GameHost host = Free();
		// Taking the bowl counts as a take, which switches Pingiel to his second talk.
		host.Execute("click miska");
		host.Execute("wait 20");
		host.Execute("click PingielObject");
		host.Execute("wait 1");
		Assert.True(Playing(ZsypConsts.Cutscenes.pingiel2));
	}

	[Fact]
	public void TheExitLeadsToTheVillage() {
		GameHost host = Free();
		host.Execute("click wyjscie");
		Assert.True(Playing(ZsypConsts.Cutscenes.wyjscie_do_wioski));
		host.Execute("wait 25");
		Assert.Equal("Wioska", Application.loadedLevelName);
	}

	// Back from the village (as its way into the chute leads), Reksio walks in through the exit
	// instead of falling in.
	[Fact]
	public void ComingBackFromTheVillageReksioWalksInThroughTheExit() {
		GameHost host = Free();
		host.Execute("click wyjscie");
		host.Execute("wait 25");
		// Setting the location back to the chute after reaching the village stands in for the
		// village's way in.
		M.SetLocation(Location.Zsyp);
		for (int i = 0; i < 40 && Application.loadedLevelName != "Zsyp"; i++) host.Execute("wait 0.5");
		host.Execute("wait 0.5");
		Assert.True(Playing(ZsypConsts.Cutscenes.reksio_wioska_enter));
		Assert.False(Playing(ZsypConsts.Cutscenes.reksio_normal_enter));
		host.Execute("wait 20");
		Assert.False(M.CutsceneScript.IsPlaying);
		// Reksio ends at the exit's x position, within three decimal places.
		Assert.Equal(M.CurrentScene.SceneObjects[ZsypConsts.Objects.wyjscieUse].transform.position.x,
			M.GetAdventureNPC(AdventureItemType.Reksio).NPCObject.transform.position.x, 3);
	}

	[Fact]
	public void LoadingTheSaveAfterATakeGivesBackTheTakenBarrel() {
		GameHost host = Free();
		host.Execute("click beczka");
		host.Execute("wait 20");
		Assert.True(M.QuickLoad());
		host.Execute("wait 2");
		Assert.Equal("Zsyp", Application.loadedLevelName);
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.BeczkaZsyp));
		// After a take, the loaded save keeps Pingiel at ItemState1 as well as the barrel taken.
		Assert.Equal(AdventureState.ItemState1, State(AdventureItemType.Pingiel));
		Assert.False(Collider(ZsypConsts.Colliders.beczka).gameObject.activeSelf);
		Assert.Contains(M.GetAdventureItem(AdventureItemType.BeczkaZsyp), M.CarriedItems);
		Assert.False(M.CutsceneScript.IsPlaying);
	}
}
