using System;
using UnityEngine;
using Xunit;

// The rats' nest (GniazdoSzczurow) through the host: the opening, the rat's patrol beside Reksio's
// doors, the plaster taken to the bar, tried on the cog wheel and stuck on the duck, the king's
// talk, the hole out, saving. The rat catches Reksio on his path, so the walks are timed to miss him.
public class GniazdoSzczurowTests : IDisposable {
	readonly bool showSubtitles = GameConfig.ShowSubtitles;
	// The walks are timed at a walk, as a location started by name has them (only the menu reads the
	// run option, GameConfig.ReadOptionValues), whatever a test before through the menu left set.
	readonly bool alwaysRun = GameConfig.AlwaysRun;
	public GniazdoSzczurowTests() { GameConfig.AlwaysRun = false; }
	public void Dispose() { GameConfig.ShowSubtitles = showSubtitles; GameConfig.AlwaysRun = alwaysRun; }

	static AdventureManager M { get { return AdventureManager.Instance; } }
	static AdventureState State(AdventureItemType item) { return M.FindItem(item).CurrentState; }
	static bool Playing(int cutscene) { return M.CutsceneScript.IsCutscenePlaying(cutscene); }
	static int Walker(AdventureItemType npc) { return Array.IndexOf(M.CurrentScene.Walkers, M.GetAdventureNPC(npc).CurrentWalker); }

	static GameHost Entered() {
		GameHost host = HostRun.Start("GniazdoSzczurow");
		host.Execute("wait 14");
		return host;
	}

	// Commands in a row ("click Door0; wait 11").
	static void Run(GameHost host, string commands) {
		foreach (string c in commands.Split(';')) host.Execute(c);
	}

	// Up to path L4 (L1_L, door 0 to L2_L, door 4 to L4, once the rat has left L4) and the plaster
	// there, which Reksio takes.
	static GameHost PlasterTaken() {
		GameHost host = Entered();
		Run(host, "click Door0; wait 14; click Door4; wait 11; click plaster; wait 8");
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

	// The duck is taken on L3 (up by doors 0, 4 and 10 while the rat is away; the rat then passes
	// by out of reach), the plaster on L4 (door 8, after the rat). Each take opens the bar; there the
	// plaster used on the duck patches it (kaczka_plaser_mix): the plaster is used up.
	[Fact]
	public void ThePlasterUsedOnTheDuckOnTheBarPatchesIt() {
		GameHost host = Entered();
		Run(host, "click Door0; wait 14; click Door4; wait 3; click Door10; wait 4; click kaczka; wait 39; click Door8; wait 7; click plaster; wait 8");
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.Kaczka));
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.Plaster));
		Assert.Equal(GameUIState.Visible, M.GameUI.UIState);
		Assert.Equal("", host.Execute("click pod_Plaster"));
		Assert.Equal("", host.Execute("click pod_Kaczka"));
		host.Execute("wait 1");
		Assert.Equal(AdventureState.KaczkaZaplastrowana, State(AdventureItemType.Kaczka));
		Assert.Equal(AdventureState.ItemFinished, State(AdventureItemType.Plaster));
		Assert.False(OnTheBar(AdventureItemType.Plaster));
		Assert.True(OnTheBar(AdventureItemType.Kaczka));
	}

	// Reksio goes up to the top floor (doors 0, 4 and 9), where the caged king hangs at first; the
	// first talk is their conversation.
	[Fact]
	public void TalkingToTheKingPlaysTheirConversationWithSubtitles() {
		GameConfig.ShowSubtitles = true;
		GameHost host = Entered();
		Run(host, "click Door0; wait 14; click Door4; wait 3; click Door9; wait 4");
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
		Run(host, "click Door0; wait 11; click otwor");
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

	// A door clicked leads to the paired door's floor; while the rat walks through doors 4 and 5,
	// Reksio's door 4 stops at the door.
	[Fact]
	public void ADoorClickedLeadsToThePairedDoorsFloorUnlessTheRatIsInItsPassage() {
		GameHost host = Entered();
		Run(host, "click Door0; wait 9");
		Assert.Equal(GniazdoSzczurowConsts.Paths.L2_L, Walker(AdventureItemType.Reksio));
		Assert.True(((DrzwiGniazdo)M.GetAdventureItem(AdventureItemType.DrzwiGniazdo)).door_4);
		Run(host, "click Door4; wait 3");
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
