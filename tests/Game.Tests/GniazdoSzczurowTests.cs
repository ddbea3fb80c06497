using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The rats' nest (GniazdoSzczurow) through the host: the opening, the doors between the floors and
// the rat in their passages, the plaster taken to the bar and tried on the cog wheel, the duck
// patched and pumped, the extinguisher, the king's talk and his release out through the hole,
// saving. The rat catches Reksio on his floors: the walks are timed to miss him, or go again.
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

	static readonly int L1_P = GniazdoSzczurowConsts.Paths.L1_P, L2_L = GniazdoSzczurowConsts.Paths.L2_L, L2_P = GniazdoSzczurowConsts.Paths.L2_P,
		L3 = GniazdoSzczurowConsts.Paths.L3, L4 = GniazdoSzczurowConsts.Paths.L4, L5 = GniazdoSzczurowConsts.Paths.L5;

	static GameHost Entered() {
		GameHost host = HostRun.Start("GniazdoSzczurow");
		host.Execute("wait 14");
		return host;
	}

	// Commands in a row ("click Door0; wait 11").
	static void Run(GameHost host, string commands) {
		foreach (string c in commands.Split(';')) host.Execute(c);
	}

	static void Idle(GameHost host) {
		for (int i = 0; i < 90 && M.CutsceneScript != null && M.CutsceneScript.IsPlaying; i++) host.Execute("wait 0.5");
	}

	// The doors from one floor to another, the fewest.
	static List<int> Way(int from, int to) {
		DoorDescription[] doors = M.CurrentScene.Doors;
		Dictionary<int, List<int>> ways = new Dictionary<int, List<int>> { { from, new List<int>() } };
		for (Queue<int> floors = new Queue<int>(new[] { from }); floors.Count > 0; ) {
			int floor = floors.Dequeue();
			for (int d = 0; d < doors.Length; d++) {
				int next = doors[doors[d].DoorId].WalkSurfaceId;
				if (doors[d].WalkSurfaceId != floor || ways.ContainsKey(next)) continue;
				ways[next] = new List<int>(ways[floor]) { d };
				floors.Enqueue(next);
			}
		}
		return ways[to];
	}

	// As a player does: Reksio goes by the doors to a floor, waiting at each door while the rat is
	// on the floor behind it, and there does the commands; when the rat catches him (he is back at
	// the start) he goes again, until it is done (or the cutscene that does it has started).
	static void Visit(GameHost host, int floor, string commands, Func<bool> done) {
		for (int i = 0; i < 10 && !done(); i++) {
			if (i > 0) host.Execute("wait 2");
			Idle(host);
			foreach (int door in Way(Walker(AdventureItemType.Reksio), floor)) {
				int next = M.CurrentScene.Doors[M.CurrentScene.Doors[door].DoorId].WalkSurfaceId;
				for (int j = 0; j < 40 && Walker(AdventureItemType.StraznikSzczur) == next; j++) host.Execute("wait 1");
				host.Execute("click Door" + door);
				Idle(host);
			}
			if (Walker(AdventureItemType.Reksio) != floor) continue;
			Run(host, commands);
			if (done()) return;
			Idle(host);
		}
		Assert.True(done());
	}

	static void Take(GameHost host, int floor, string name, AdventureItemType item) {
		Visit(host, floor, "click " + name, () => State(item) != AdventureState.ItemSpawned);
	}

	static void Sees(GameHost host, int floor, string commands, int cutscene) {
		Visit(host, floor, commands, () => Playing(cutscene));
	}

	// Up to path L4 and the plaster there, which Reksio takes.
	static GameHost PlasterTaken() {
		GameHost host = Entered();
		Take(host, L4, "plaster", AdventureItemType.Plaster);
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

	// The cog wheel answers nothing that is used on it.
	[Fact]
	public void ThePlasterOnTheCogWheelIsANoCanDo() {
		GameHost host = PlasterTaken();
		Run(host, "click pod_Plaster; click kolo");
		Assert.True(Playing(GlobalCutscenes.ReksioNoCanDo));
		host.Execute("wait 5");
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.Plaster));
	}

	// The duck taken on L3 loses its air on the compressor (L1_P) while torn; the plaster from L4
	// used on it on the bar patches it (kaczka_plaser_mix: the plaster is used up); then the
	// compressor pumps it up.
	[Fact]
	public void TheDuckPatchedWithThePlasterOnTheBarIsPumpedUpOnTheCompressor() {
		GameHost host = Entered();
		Take(host, L3, "kaczka", AdventureItemType.Kaczka);
		Sees(host, L1_P, "click pod_Kaczka; click kompresor", GniazdoSzczurowConsts.Cutscenes.kaczka_ulatuje);
		Idle(host);
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.Kaczka));
		Assert.True(OnTheBar(AdventureItemType.Kaczka));
		Take(host, L4, "plaster", AdventureItemType.Plaster);
		Run(host, "click pod_Plaster; click pod_Kaczka; wait 1");
		Assert.Equal(AdventureState.KaczkaZaplastrowana, State(AdventureItemType.Kaczka));
		Assert.Equal(AdventureState.ItemFinished, State(AdventureItemType.Plaster));
		Assert.False(OnTheBar(AdventureItemType.Plaster));
		Visit(host, L1_P, "click pod_Kaczka; click kompresor", () => State(AdventureItemType.Kaczka) == AdventureState.KaczkaNapompowana);
		Assert.True(OnTheBar(AdventureItemType.Kaczka));
	}

	// Hidden in a barrel on L3, Reksio is passed by the rat there; the next walk takes him out.
	[Fact]
	public void InABarrelTheRatPassesReksioBy() {
		GameHost host = Entered();
		Visit(host, L3, "click beczka2", () => State(AdventureItemType.Beczki) == AdventureState.BeczkaUzywana);
		Idle(host);
		for (int i = 0; i < 60 && Walker(AdventureItemType.StraznikSzczur) != L3; i++) host.Execute("wait 1");
		for (int i = 0; i < 60 && Walker(AdventureItemType.StraznikSzczur) == L3; i++) host.Execute("wait 1");
		Assert.Equal(L3, Walker(AdventureItemType.Reksio));
		Run(host, "click kaczka; wait 10");
		Assert.Equal(AdventureState.ItemSpawned, State(AdventureItemType.Beczki));
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.Kaczka));
	}

	[Fact]
	public void TheExtinguisherBesideTheDuckIsOnlyLookedAt() {
		GameHost host = Entered();
		Sees(host, L3, "click gasnica", GniazdoSzczurowConsts.Cutscenes.gasnica);
	}

	// Reksio goes up to the top floor (doors 0, 4 and 9), where the caged king hangs at first; the
	// first talk is their conversation.
	[Fact]
	public void TalkingToTheKingPlaysTheirConversationWithSubtitles() {
		GameConfig.ShowSubtitles = true;
		GameHost host = Entered();
		Sees(host, L5, "click KrolObject; wait 0.5", GniazdoSzczurowConsts.Cutscenes.rozmowa_krola_reksia);
		string shown = "";
		for (int i = 0; i < 20; i++) {
			host.Execute("wait 1");
			shown += host.Execute("show");
		}
		Assert.Contains("_gs0", shown);
	}

	// The king's release from the start. The duck and the plaster taken fill the small tank; the
	// valve's handle from L5 fixed on the pipe on L2_P, the valve fills the shaft from it, and the
	// lower valve on L1_P drains it. The cog wheel on L4 lowers the cage three floors, down to the
	// hole on L2_L, which is no way out before; there the caged king is only tried until the scissors
	// cut him free into the water; he turns down the flat duck, and Reksio will not fill the shaft
	// while he has none; pumped up, he takes it, the shaft filled floats him up, and Reksio follows
	// him through the hole; the episode scene goes on to the Outro. The rat catches Reksio on his way as he patrols.
	[Fact]
	public void TheKingLoweredFreedAndFloatedUpWithTheDuckLeavesThroughTheHoleToTheOutro() {
		GameHost host = Entered();
		Sees(host, L2_L, "click otwor", GlobalCutscenes.ReksioNoCanDo);
		Take(host, L3, "kaczka", AdventureItemType.Kaczka);
		Take(host, L4, "plaster", AdventureItemType.Plaster);
		Assert.Equal(AdventureState.Zbiornik_Pelen, State(AdventureItemType.MalyZbiornik));
		Run(host, "click pod_Plaster; click pod_Kaczka; wait 1");
		Take(host, L3, "nozyczki", AdventureItemType.Nozyczki);
		Take(host, L5, "motylek1", AdventureItemType.Motylek);
		Visit(host, L2_P, "click pod_Motylek; click motylek2", () => State(AdventureItemType.MotylekRura) == AdventureState.ItemFinished);
		Sees(host, L2_P, "click motylek2", GniazdoSzczurowConsts.Cutscenes.zbiornik_napelniam);
		Sees(host, L1_P, "click zawor", GniazdoSzczurowConsts.Cutscenes.zbiornik_oprozniam);
		foreach (AdventureState floor in new[] { AdventureState.Krol_1pietro, AdventureState.Krol_2pietro, AdventureState.KrolZjechal })
			Visit(host, L4, "click kolo", () => State(AdventureItemType.KrolKretow) == floor);
		Sees(host, L2_L, "click pod_Kaczka; click KrolObject", GniazdoSzczurowConsts.Cutscenes.uwalniam_krola_proba);
		Visit(host, L2_L, "click pod_Nozyczki; click KrolObject", () => State(AdventureItemType.KrolKretow) == AdventureState.KrolUwolniony);
		Assert.False(OnTheBar(AdventureItemType.Nozyczki));
		Sees(host, L2_L, "click pod_Kaczka; click KrolObject", GniazdoSzczurowConsts.Cutscenes.odrzuca_kaczke);
		Sees(host, L2_P, "click motylek2", GniazdoSzczurowConsts.Cutscenes.zbiornik_napelniam_bez_kaczki);
		Visit(host, L1_P, "click pod_Kaczka; click kompresor", () => State(AdventureItemType.Kaczka) == AdventureState.KaczkaNapompowana);
		Visit(host, L2_L, "click pod_Kaczka; click KrolObject", () => State(AdventureItemType.KrolKretow) == AdventureState.KrolMaKaczke);
		host.Execute("wait 3");
		Assert.False(OnTheBar(AdventureItemType.Kaczka));
		Visit(host, L2_P, "click motylek2", () => State(AdventureItemType.KrolKretow) == AdventureState.KrolPlywa);
		Sees(host, L2_L, "click otwor", GniazdoSzczurowConsts.Cutscenes.krol_na_wolnosci);
		host.Execute("wait 40");
		Assert.Equal("Outro_EN", Application.loadedLevelName);
	}

	// A door clicked leads to the paired door's floor; once the rat goes into the passage of doors 4
	// and 5, Reksio's door 4 stops at the door.
	[Fact]
	public void ADoorClickedLeadsToThePairedDoorsFloorUnlessTheRatIsInItsPassage() {
		GameHost host = Entered();
		host.Execute("click Door0");
		Idle(host);
		Assert.Equal(L2_L, Walker(AdventureItemType.Reksio));
		DrzwiGniazdo doors = (DrzwiGniazdo)M.GetAdventureItem(AdventureItemType.DrzwiGniazdo);
		for (int i = 0; i < 90 && !doors.door_4; i++) host.Execute("wait 0.5");
		Run(host, "click Door4; wait 3");
		Assert.Equal(L2_L, Walker(AdventureItemType.Reksio));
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
