using System;
using UnityEngine;
using Xunit;

// The rats' nest (GniazdoSzczurow) through the host: the opening, the rat's patrol beside Reksio's
// doors, the plaster taken to the bar, tried on the cog wheel and stuck on the duck, the king's
// talk, the hole out, saving. The rat catches Reksio on his path, so the walks are timed to miss him.
public class GniazdoSzczurowTests : IDisposable {
	readonly bool showSubtitles = GameConfig.ShowSubtitles;
	public void Dispose() { GameConfig.ShowSubtitles = showSubtitles; }

	static AdventureManager M { get { return AdventureManager.Instance; } }
	static AdventureState State(AdventureItemType item) { return M.FindItem(item).CurrentState; }
	static bool Playing(int cutscene) { return M.CutsceneScript.IsCutscenePlaying(cutscene); }
	static int Walker(AdventureItemType npc) { return Array.IndexOf(M.CurrentScene.Walkers, M.GetAdventureNPC(npc).CurrentWalker); }

	static GameHost Entered() {
		GameHost host = HostRun.Start("GniazdoSzczurow");
		host.Execute("wait 14");
		return host;
	}

	// Reksio walks through a door of the scene (its door cutscene) to the paired door's path.
	static void Through(GameHost host, int door) {
		M.CutsceneScript.PlayCutsceneOnce(M.CurrentScene.Doors[door].CutsceneId);
		host.Execute("wait 11");
	}

	// Up to path L4 and the plaster there, which Reksio takes.
	static GameHost PlasterTaken() {
		GameHost host = Entered();
		Through(host, 0);
		Through(host, 4);
		host.Execute("click plaster");
		host.Execute("wait 8");
		return host;
	}

	[Fact]
	public void TheOpeningBringsReksioInWithHisLineThenTheRatPatrolsAndReksioWalks() {
		GameConfig.ShowSubtitles = true;
		GameHost host = HostRun.Start("GniazdoSzczurow");
		string shown = "";
		for (int i = 0; i < 14; i++) {
			host.Execute("wait 1");
			if (i == 2) Assert.True(Playing(GniazdoSzczurowConsts.Cutscenes.reksio_enter));
			shown += host.Execute("show");
		}
		Assert.Contains("kk_gs001]", shown);
		Assert.False(M.CutsceneScript.IsPlaying);
		Assert.True(SzczurCutsceneManager.Instance.IsPlaying);
		Vector3 start = M.GetAdventureNPC(AdventureItemType.Reksio).NPCObject.transform.position;
		host.Execute("click WalkSurface0");
		host.Execute("wait 1");
		Assert.NotEqual(start, M.GetAdventureNPC(AdventureItemType.Reksio).NPCObject.transform.position);
	}

	static bool OnTheBar(AdventureItemType item) {
		foreach (UIItem ui in M.GameUI.ItemButtons)
			if ((AdventureItemType)ui.AdventureItem == item) return true;
		return false;
	}

	[Fact]
	public void ThePlasterLeavesTheSceneForTheBar() {
		GameHost host = PlasterTaken();
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.Plaster));
		Assert.False(M.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.plaster].gameObject.activeInHierarchy);
		Assert.Equal("no object plaster\n", host.Execute("click plaster"));
		Assert.Contains(M.GetAdventureItem(AdventureItemType.Plaster), M.CarriedItems);
		Assert.True(OnTheBar(AdventureItemType.Plaster));
	}

	// The cog wheel answers nothing that is used on it (the bar's use of the plaster on it, as the
	// manager takes it from the bar).
	[Fact]
	public void ThePlasterOnTheCogWheelIsANoCanDo() {
		GameHost host = PlasterTaken();
		M.UseWith(null, M.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.kolo], M.GetAdventureItem(AdventureItemType.Plaster));
		host.Execute("wait 0.1");
		Assert.True(Playing(GlobalCutscenes.ReksioNoCanDo));
		host.Execute("wait 5");
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.Plaster));
	}

	// Reksio goes to an item and takes it; the rat's patrol is random, so when it catches him
	// on the way he tries again once he is back at the start.
	static void Take(GameHost host, AdventureItemType item, Action go) {
		for (int i = 0; i < 6 && State(item) != AdventureState.ItemTaken; i++) {
			for (int j = 0; j < 30 && M.CutsceneScript.IsPlaying; j++) host.Execute("wait 1");
			go();
			host.Execute("click " + (item == AdventureItemType.Kaczka ? "kaczka" : "plaster"));
			host.Execute("wait 10");
		}
	}

	// The duck is taken on L3 (the scene's developer teleport, key 5), the plaster on L4 (from the
	// start, key 1, up by the doors). Each take opens the bar; there the plaster used on the duck
	// patches it (kaczka_plaser_mix): the plaster is used up.
	[Fact]
	public void ThePlasterUsedOnTheDuckOnTheBarPatchesIt() {
		GameHost host = Entered();
		Take(host, AdventureItemType.Kaczka, () => { M.CutsceneScript.PlayCutsceneOnce(505); host.Execute("wait 0.2"); });
		Take(host, AdventureItemType.Plaster, () => {
			M.CutsceneScript.PlayCutsceneOnce(501);
			host.Execute("wait 1");
			Through(host, 0);
			Through(host, 4);
		});
		Assert.Equal(GameUIState.Visible, M.GameUI.UIState);
		Assert.Equal("", host.Execute("click pod_Plaster"));
		Assert.Equal("", host.Execute("click pod_Kaczka"));
		host.Execute("wait 1");
		Assert.Equal(AdventureState.KaczkaZaplastrowana, State(AdventureItemType.Kaczka));
		Assert.Equal(AdventureState.ItemFinished, State(AdventureItemType.Plaster));
		Assert.False(OnTheBar(AdventureItemType.Plaster));
		Assert.True(OnTheBar(AdventureItemType.Kaczka));
	}

	// Reksio is put on the top floor by the scene's own developer teleport (key 7), where the caged
	// king hangs at first; the first talk is their conversation.
	[Fact]
	public void TalkingToTheKingPlaysTheirConversationWithSubtitles() {
		GameConfig.ShowSubtitles = true;
		GameHost host = Entered();
		M.CutsceneScript.PlayCutsceneOnce(507);
		host.Execute("wait 1");
		Assert.Equal(GniazdoSzczurowConsts.Paths.L5, Walker(AdventureItemType.Reksio));
		host.Execute("click KrolObject");
		host.Execute("wait 0.5");
		Assert.True(Playing(GniazdoSzczurowConsts.Cutscenes.rozmowa_krola_reksia));
		string shown = "";
		for (int i = 0; i < 20; i++) {
			host.Execute("wait 1");
			shown += host.Execute("show");
		}
		Assert.Contains("_gs0", shown);
	}

	// The king's way out, as the cog wheel, the scissors, the duck and the water take him there
	// (their triggers), then Reksio follows him through the hole to the next scene.
	[Fact]
	public void TheHoleLeadsOutOnlyAfterTheSwimmingKing() {
		GameHost host = Entered();
		Through(host, 0);
		host.Execute("click otwor");
		Assert.True(Playing(GlobalCutscenes.ReksioNoCanDo));
		host.Execute("wait 5");
		foreach (AdventureTrigger t in new[] { AdventureTrigger.Verb_KrolKretowZjazd, AdventureTrigger.Verb_KrolKretowZjazd, AdventureTrigger.Verb_KrolKretowZjazd,
			AdventureTrigger.Verb_KrolKretowZjechal, AdventureTrigger.Verb_KrolKretowUwolniony, AdventureTrigger.Verb_KrolKretowZKaczka, AdventureTrigger.Verb_KrolPlywa })
			M.Trigger(t);
		Assert.Equal(AdventureState.KrolPlywa, State(AdventureItemType.KrolKretow));
		host.Execute("click otwor");
		Assert.True(Playing(GniazdoSzczurowConsts.Cutscenes.krol_na_wolnosci));
		host.Execute("wait 40");
		Assert.Equal("Epizod", Application.loadedLevelName);
	}

	[Fact]
	public void DoorZeroLeadsUpToTheSecondFloorUnlessTheRatIsInItsPassage() {
		GameHost host = Entered();
		DrzwiGniazdo doors = (DrzwiGniazdo)M.GetAdventureItem(AdventureItemType.DrzwiGniazdo);
		doors.setDoor(1);
		Through(host, 0);
		Assert.Equal(GniazdoSzczurowConsts.Paths.L1_L, Walker(AdventureItemType.Reksio));
		doors.clearDoor(1);
		Through(host, 0);
		Assert.Equal(GniazdoSzczurowConsts.Paths.L2_L, Walker(AdventureItemType.Reksio));
	}

	[Fact]
	public void LoadingTheSaveAfterThePlasterGivesItBackOnTheBarAndTheRatGoesOn() {
		GameHost host = PlasterTaken();
		Assert.True(M.QuickLoad());
		host.Execute("wait 2");
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.Plaster));
		Assert.False(M.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.plaster].gameObject.activeSelf);
		Assert.True(SzczurCutsceneManager.Instance.IsPlaying);
		Assert.True(OnTheBar(AdventureItemType.Plaster));
	}
}
