/*
 * Plays the second cellar through the host: the intro, taking things, fitting them on the machine,
 * the lift out to the dump, and loading saves. Small helpers carry the steps: Wait waits out
 * cutscenes, Click asserts the object exists and waits, Bar opens the inventory bar only when
 * hidden, and Use selects a carried item's pod_ button and then clicks its target. Machine builds
 * the lift in an order the puzzle needs, since each Use needs its item taken and targets that
 * earlier steps unlock. PK2 names the speech events checked through SoundSystem, and ShowSubtitles
 * is restored in Dispose.
 */
using System;
using UnityEngine;
using Xunit;
using PK2 = SoundSystemEvents.PK2Speech.PK2;
using static HostRun;

// The second cellar (PiwnicaKretesa2), where Kretes builds a lift out of a hamster, a treadmill, a
// bicycle, a winch and a cage, through the host: the intro, the things he takes and fits on the
// machine, the lift that leads out to the dump, saving.
public class PiwnicaKretesa2Tests : IDisposable {
	readonly bool showSubtitles = GameConfig.ShowSubtitles;
	public void Dispose() { GameConfig.ShowSubtitles = showSubtitles; }

	static AdventureManager M { get { return AdventureManager.Instance; } }
	/// <summary>
	/// Looked up before the names the using static brings in, this Collider gives the game object
	/// of CurrentScene.Colliders at the Piwnica2Consts id.
	/// </summary>
	static GameObject Collider(int id) { return M.CurrentScene.Colliders[id].gameObject; }

	static void Wait(GameHost host) {
		host.Execute("wait 1");
		// One second first, then up to 90 one-second steps while a cutscene plays, returning
		// without failing at the limit.
		for (int i = 0; i < 90 && M.CutsceneScript.IsPlaying; i++) host.Execute("wait 1");
	}

	// The cellar after its intro, Kretes free to play.
	static GameHost Cellar() {
		GameHost host = HostRun.Start("PiwnicaKretesa2");
		Wait(host);
		return host;
	}

	static void Click(GameHost host, string name) {
		// An empty answer means the object was found; a missing one answers "no object" and fails
		// here.
		Assert.Equal("", host.Execute("click " + name));
		Wait(host);
	}

	// The inventory bar, opened when it is not shown.
	static void Bar(GameHost host) {
		// The early return keeps a second click from reaching InventoryButton while the bar is
		// shown.
		if (M.GameUI.UIState == GameUIState.Visible) return;
		host.Execute("click InventoryButton");
		host.Execute("wait 2");
	}

	// A carried item (its bar button) used on a scene object or another button.
	static void Use(GameHost host, AdventureItemType item, string target) {
		Bar(host);
		// The target may be a scene object or another pod_ button, which mixes the two on the bar.
		Assert.Equal("", host.Execute("click pod_" + item));
		Click(host, target);
	}

	[Fact]
	public void TheIntroPlaysItsLinesDropsTheCageThenKretesWalksWhereThePlayerClicks() {
		GameConfig.ShowSubtitles = true;
		GameHost host = HostRun.Start("PiwnicaKretesa2");
		host.Execute("wait 1");
		Assert.True(Playing(Piwnica2Consts.Cutscenes.wstep));
		Assert.Contains("\"[PK2.na_pk030]\"", host.Execute("show"));
		// One second in, the intro plays with its subtitle while the cage's collider is still off.
		Assert.False(Collider(Piwnica2Consts.Colliders.klatka0).activeSelf);
		Wait(host);
		Assert.Equal(AdventureState.TaskInProgress, State(AdventureItemType.E2_WindaTask));
		Assert.Equal(AdventureState.ItemSpawned, State(AdventureItemType.KlatkaPiwnica2));
		// After the intro the lift task is in progress and the cage has spawned with its collider
		// on.
		Assert.True(Collider(Piwnica2Consts.Colliders.klatka0).activeSelf);
		Vector3 start = Kretes();
		host.Execute("click WalkSurface0");
		host.Execute("wait 1");
		Assert.NotEqual(start, Kretes());
	}

	[Fact]
	public void TheTakenSpoolLeavesTheSceneForTheBar() {
		GameHost host = Cellar();
		Click(host, "szpula");
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.SzpulaPiwnica2));
		Assert.Equal("no object szpula\n", host.Execute("click szpula"));
		Assert.Contains(M.GetAdventureItem(AdventureItemType.SzpulaPiwnica2), M.CarriedItems);
		Bar(host);
		Assert.Contains("\nSzpulaPiwnica2 (", host.Execute("show"));
	}

	[Fact]
	public void TheSpoolGoesOnTheWinchAndNotOnTheBicycle() {
		GameHost host = Cellar();
		Click(host, "szpula");
		Bar(host);
		host.Execute("click pod_SzpulaPiwnica2");
		host.Execute("click rower1");
		Assert.True(Playing(Piwnica2Consts.Cutscenes.kretes_nocando));
		Wait(host);
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.SzpulaPiwnica2));
		host.Execute("click pod_SzpulaPiwnica2");
		host.Execute("click rower2");
		Assert.True(Playing(Piwnica2Consts.Cutscenes.rower_szpula_mix));
		Wait(host);
		Assert.Equal(AdventureState.ItemFinished, State(AdventureItemType.SzpulaPiwnica2));
		Assert.Empty(M.CarriedItems);
		Assert.DoesNotContain("SzpulaPiwnica2 (", host.Execute("show"));
	}

	// Kretes has no one to talk to in the cellar: what he looks at, he speaks about.
	[Fact]
	public void LookingAtTheLeftRopePlaysKretesLineAndTheNarratorsWithSubtitles() {
		GameConfig.ShowSubtitles = true;
		GameHost host = Cellar();
		host.Execute("click linaLewa");
		Assert.True(Playing(Piwnica2Consts.Cutscenes.lina_lewa_use));
		// The rope's look plays Kretes' line and then the narrator's, each with its subtitle.
		Assert.True(WaitFor(host, () => SoundSystem.Instance.IsPlaying(PK2.kr_pk073)));
		Assert.Contains("[PK2.kr_pk073]", host.Execute("show"));
		Assert.True(WaitFor(host, () => SoundSystem.Instance.IsPlaying(PK2.na_dod28)));
		Assert.Contains("[PK2.na_dod28]", host.Execute("show"));
		Wait(host);
		Assert.False(M.CutsceneScript.IsPlaying);
	}

	// The junk of the cellar: the rifle, Rudolf, the saucer, the gold and the torture rack each get
	// Kretes' line, as often as he looks.
	[Fact]
	public void EachThingOfTheJunkAnswersItsLookWithKretesLine() {
		GameHost host = Cellar();
		// Each entry is a collider, its cutscene and Kretes' line; the rifle comes first and last,
		// so a second look must answer the same.
		var junk = new[] { ("karabin", Piwnica2Consts.Cutscenes.karabin_use, PK2.kr_dod23), ("rudolf", Piwnica2Consts.Cutscenes.rudolf_use, PK2.kr_dod27),
			("spodek", Piwnica2Consts.Cutscenes.spodek_use, PK2.kr_dod26), ("zloto", Piwnica2Consts.Cutscenes.zloto_use, PK2.kr_dod25),
			("tortury", Piwnica2Consts.Cutscenes.tortury_use, PK2.kr_pk061r), ("karabin", Piwnica2Consts.Cutscenes.karabin_use, PK2.kr_dod23) };
		foreach (var (name, cutscene, line) in junk) {
			host.Execute("click " + name);
			Assert.True(Playing(cutscene));
			Assert.True(WaitFor(host, () => SoundSystem.Instance.IsPlaying(line)));
			Wait(host);
			Assert.False(M.CutsceneScript.IsPlaying);
		}
	}

	static bool WaitFor(GameHost host, Func<bool> condition) {
		// Polls every 0.1 s, at most 300 times (30 s), then returns the condition once more, so a
		// condition true at once costs no wait.
		for (int i = 0; i < 300 && !condition(); i++) host.Execute("wait 0.1");
		return condition();
	}

	// The whole puzzle through the host, up to the hung cage; the hamster and the bowl go on the
	// machine only when `complete`.
	static GameHost Machine(bool complete) {
		GameHost host = Cellar();
		Click(host, "miska");
		Click(host, "ziarno");
		Use(host, AdventureItemType.ZiarnoPiwnica2, "pod_MiskaPiwnica2");
		// Mixing the grain into the bowl does not yet bring the hamster out.
		Assert.False(Collider(Piwnica2Consts.Colliders.chomik).activeSelf);
		Use(host, AdventureItemType.MiskaPiwnica2, "nora");
		// The hamster appears only once the filled bowl is used on the hole.
		Assert.True(Collider(Piwnica2Consts.Colliders.chomik).activeSelf);
		Click(host, "chomik");
		Click(host, "lancuch1");
		Click(host, "lancuch2");
		// The second piece of chain used on the first's button joins them on the bar.
		Use(host, AdventureItemType.Lancuch2Piwnica2, "pod_Lancuch1Piwnica2");
		Click(host, "szpula");
		Click(host, "klatka0");
		Use(host, AdventureItemType.SzpulaPiwnica2, "rower2");
		Use(host, AdventureItemType.Lancuch1Piwnica2, "rower1");
		Click(host, "linaPrawa");
		Use(host, AdventureItemType.KlatkaPiwnica2, "linaLewa");
		if (complete) {
			Use(host, AdventureItemType.ChomikPiwnica2, "rower0");
			Use(host, AdventureItemType.MiskaPiwnica2, "miskaRowerColl");
			// Only with the hamster and the bowl fitted is nothing left carried.
			Assert.Empty(M.CarriedItems);
		}
		// Either way the cage ends hung on the left rope.
		Assert.Equal(AdventureState.ItemMixed, State(AdventureItemType.KlatkaPiwnica2));
		return host;
	}

	[Fact]
	public void TheLiftOfTheCompleteMachineLeadsOutToTheDumpAndTheSaveIsThere() {
		GameHost host = Machine(true);
		host.Execute("click klatka1");
		Assert.True(Playing(Piwnica2Consts.Cutscenes.winda_use));
		// One-second steps, at most 60, until the level is no longer the cellar.
		for (int i = 0; i < 60 && Application.loadedLevelName == "PiwnicaKretesa2"; i++) host.Execute("wait 1");
		Assert.Equal("Wysypisko", Application.loadedLevelName);
		Assert.Equal(AdventureState.TaskFinished, State(AdventureItemType.E2_WindaTask));
		Assert.True(M.QuickLoad());
		host.Execute("wait 2");
		Assert.Equal("Wysypisko", Application.loadedLevelName);
		// The save is made in the dump: loaded, it stays there with the cage finished.
		Assert.Equal(AdventureState.ItemFinished, State(AdventureItemType.KlatkaPiwnica2));
	}

	[Fact]
	public void WithoutTheHamsterOnTheTreadmillTheLiftDoesNotGo() {
		GameHost host = Machine(false);
		host.Execute("click klatka1");
		// Without the hamster the lift refuses with its first cutscene and the cage stays mixed.
		Assert.True(Playing(Piwnica2Consts.Cutscenes.winda_dont_use_1));
		Wait(host);
		Assert.Equal(AdventureState.ItemMixed, State(AdventureItemType.KlatkaPiwnica2));
		Assert.Equal("PiwnicaKretesa2", Application.loadedLevelName);
		Use(host, AdventureItemType.ChomikPiwnica2, "rower0");
		host.Execute("click klatka1");
		// With the hamster but no bowl it refuses with the second.
		Assert.True(Playing(Piwnica2Consts.Cutscenes.winda_dont_use_2));
	}

	[Fact]
	public void LoadingTheSaveOfTheJoinedChainAndTheSpoolOnTheWinchGivesThemBack() {
		GameHost host = Cellar();
		Click(host, "lancuch1");
		Click(host, "lancuch2");
		Use(host, AdventureItemType.Lancuch2Piwnica2, "pod_Lancuch1Piwnica2");
		Click(host, "szpula");
		Use(host, AdventureItemType.SzpulaPiwnica2, "rower2");
		Assert.True(M.QuickLoad());
		host.Execute("wait 2");
		Assert.Equal(AdventureState.ItemMixed, State(AdventureItemType.Lancuch1Piwnica2));
		Assert.Equal(AdventureState.ItemFinished, State(AdventureItemType.Lancuch2Piwnica2));
		Assert.Equal(AdventureState.ItemFinished, State(AdventureItemType.SzpulaPiwnica2));
		Assert.False(Collider(Piwnica2Consts.Colliders.lancuch1).activeSelf);
		Assert.False(Collider(Piwnica2Consts.Colliders.szpula).activeSelf);
		// The joined chain is the first piece, still carried and mixed; the second piece and the
		// spool are finished and their colliders are off.
		Assert.Equal(new[] { M.GetAdventureItem(AdventureItemType.Lancuch1Piwnica2) }, M.CarriedItems);
		Bar(host);
		Assert.Contains("\nLancuch1Piwnica2 (", host.Execute("show"));
	}

	[Fact]
	public void TheRightRopeIsWoundOnlyOnceTheSpoolIsOnTheWinch() {
		GameHost host = Cellar();
		host.Execute("click linaPrawa");
		// Before the spool is on the winch the rope refuses and stays spawned.
		Assert.True(Playing(Piwnica2Consts.Cutscenes.lina_prawa_dont_use));
		Wait(host);
		Assert.Equal(AdventureState.ItemSpawned, State(AdventureItemType.LinaPrawaPiwnica2));
		Click(host, "szpula");
		Use(host, AdventureItemType.SzpulaPiwnica2, "rower2");
		host.Execute("click linaPrawa");
		Assert.True(Playing(Piwnica2Consts.Cutscenes.rower_lina_prawa_mix));
		Wait(host);
		// With the spool on, the rope is wound and becomes used.
		Assert.Equal(AdventureState.ItemUsed, State(AdventureItemType.LinaPrawaPiwnica2));
	}

	[Fact]
	public void OnePieceOfChainDoesNotGoOnTheBicycle() {
		GameHost host = Cellar();
		Click(host, "lancuch1");
		// A single piece of chain is ready once taken.
		Assert.Equal(AdventureState.ItemReady, State(AdventureItemType.Lancuch1Piwnica2));
		Bar(host);
		host.Execute("click pod_Lancuch1Piwnica2");
		host.Execute("click rower1");
		Assert.True(Playing(Piwnica2Consts.Cutscenes.kretes_nocando));
		Wait(host);
		Assert.Equal(AdventureState.ItemReady, State(AdventureItemType.Lancuch1Piwnica2));
		// Used on the bicycle it is refused, stays ready and is still carried.
		Assert.Contains(M.GetAdventureItem(AdventureItemType.Lancuch1Piwnica2), M.CarriedItems);
	}
}
