/*
 * Plays the first cellar through the host with fixed waits sized to its cutscenes: the intro and
 * tutorial, taking things, pushing the washing machine, piling the picture and the cheese on it,
 * and the hook that leads to the second cellar, plus loading quick saves. Playing, State, Reksio
 * and Collider come from HostRun through the using static. Free brings a fresh cellar to the state
 * where the cheese has spawned, and Push moves the machine, which the later steps need.
 * ShowSubtitles is kept at construction and set back in Dispose, since some tests turn it on.
 */
using System;
using UnityEngine;
using Xunit;
using static HostRun;

// The first cellar (PiwnicaKretesa1), where a new game starts with Reksio, through the host: the
// intro, the things he takes and piles on the washing machine, the hook that leads out, saving.
public class PiwnicaKretesa1Tests : IDisposable {
	/// <summary>
	/// xUnit makes a new instance for each test, so this holds the value from before that test.
	/// </summary>
	readonly bool showSubtitles = GameConfig.ShowSubtitles;
	public void Dispose() { GameConfig.ShowSubtitles = showSubtitles; }

	static AdventureManager M { get { return AdventureManager.Instance; } }

	// The intro and the first walk (tutorial stage 1), then the notebook lesson: the bar's notebook
	// button opens the notebook, its close button closes it.
	static GameHost Free() {
		GameHost host = HostRun.Start("PiwnicaKretesa1");
		host.Execute("wait 20");
		host.Execute("click WalkSurface0");
		host.Execute("wait 12");
		// An empty answer means the click found its object.
		Assert.Equal("", host.Execute("click NotebookBtn"));
		host.Execute("wait 5");
		Assert.Equal("", host.Execute("click NotesExit"));
		host.Execute("wait 8");
		// Only after the notebook lesson is the cheese spawned.
		Assert.Equal(AdventureState.ItemSpawned, State(AdventureItemType.SerPiwnica1));
		return host;
	}

	// Reksio pushes the washing machine under the hook (pralka_move).
	static void Push(GameHost host) {
		host.Execute("click Pralka1");
		host.Execute("wait 18");
	}

	[Fact]
	public void TheIntroPlaysWithItsSubtitlesThenReksioWalksWhereThePlayerClicks() {
		GameConfig.ShowSubtitles = true;
		GameHost host = HostRun.Start("PiwnicaKretesa1");
		host.Execute("wait 3");
		Assert.True(Playing(Piwnica1Consts.Cutscenes.enter));
		// Three seconds in, the intro plays with its subtitle shown in NormalView.
		Assert.Contains("NormalView (0.1, 0.0, 0.0) \"[PK1.na_pk001]\"", host.Execute("show"));
		host.Execute("wait 17");
		Assert.False(M.CutsceneScript.IsPlaying);
		// The intro is over after 20 s, with the tutorial at stage 1.
		Assert.Equal(AdventureState.ItemState1, State(AdventureItemType.TutorialPiwnica1));
		Vector3 start = Reksio();
		host.Execute("click WalkSurface0");
		host.Execute("wait 1");
		Assert.NotEqual(start, Reksio());
		host.Execute("wait 11");
		Assert.Equal(AdventureState.ItemState2, State(AdventureItemType.TutorialPiwnica1));
		// The first walk moves the tutorial to stage 2 and starts the hook task.
		Assert.Equal(AdventureState.TaskInProgress, State(AdventureItemType.E2_HaczykTask));
	}

	[Fact]
	public void TheTakenCheeseLeavesTheSceneForTheBar() {
		GameHost host = Free();
		Assert.True(Collider(Piwnica1Consts.Colliders.Ser).gameObject.activeInHierarchy);
		host.Execute("click Ser");
		host.Execute("wait 20");
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.SerPiwnica1));
		Assert.False(Collider(Piwnica1Consts.Colliders.Ser).gameObject.activeInHierarchy);
		// The taken cheese's collider no longer answers clicks.
		Assert.Equal("no object Ser\n", host.Execute("click Ser"));
		Assert.Contains(M.GetAdventureItem(AdventureItemType.SerPiwnica1), M.CarriedItems);
		host.Execute("click InventoryButton");
		host.Execute("wait 2");
		// The bar shows the item's own object at the start of a line.
		Assert.Contains("\nSerPiwnica1 (", host.Execute("show"));
	}

	[Fact]
	public void TheCheeseGoesOnThePushedMachineAndNotOnTheHook() {
		GameHost host = Free();
		Push(host);
		Assert.Equal(AdventureState.ItemPralkaPiwnica1MoveFinished, State(AdventureItemType.PralkaPiwnica1));
		// The push finishes the machine's move and makes the hook ready.
		Assert.Equal(AdventureState.ItemReady, State(AdventureItemType.HaczykPiwnica1));
		host.Execute("click Ser");
		host.Execute("wait 20");
		host.Execute("click InventoryButton");
		host.Execute("wait 2");
		host.Execute("click pod_SerPiwnica1");
		host.Execute("click Haczyk");
		// The cheese on the hook is refused and stays taken.
		Assert.True(Playing(GlobalCutscenes.ReksioNoCanDo));
		host.Execute("wait 5");
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.SerPiwnica1));
		host.Execute("click pod_SerPiwnica1");
		host.Execute("click Pralka1");
		// On the pushed machine the cheese is put down, then finished and gone from the bar.
		Assert.True(Playing(Piwnica1Consts.Cutscenes.ser_put));
		host.Execute("wait 25");
		Assert.Equal(AdventureState.ItemFinished, State(AdventureItemType.SerPiwnica1));
		Assert.Empty(M.CarriedItems);
		Assert.DoesNotContain("SerPiwnica1 (", host.Execute("show"));
	}

	// Reksio has no one to talk to in the cellar: what he looks at is told by the narrator.
	[Fact]
	public void LookingAtTheCaryatidPlaysTheNarratorsLineWithItsSubtitle() {
		GameConfig.ShowSubtitles = true;
		GameHost host = Free();
		host.Execute("click Kariatyda");
		host.Execute("wait 1.5");
		Assert.True(Playing(Piwnica1Consts.Cutscenes.kariatyda));
		Assert.Contains("\"[PK1.na_pk020]", host.Execute("show"));
		host.Execute("wait 5");
		Assert.False(M.CutsceneScript.IsPlaying);
	}

	[Fact]
	public void WithTheTowerBuiltTheHookLeadsThroughTheEpisodeSceneToTheSecondCellarAndSoDoesItsSave() {
		GameHost host = Free();
		Push(host);
		// The picture and then the cheese go on the pushed machine, building the tower under the
		// hook.
		host.Execute("click Obraz");
		host.Execute("wait 20");
		host.Execute("click InventoryButton");
		host.Execute("wait 2");
		host.Execute("click pod_ObrazPiwnica1");
		host.Execute("click Pralka1");
		host.Execute("wait 25");
		host.Execute("click Ser");
		host.Execute("wait 20");
		host.Execute("click pod_SerPiwnica1");
		host.Execute("click Pralka1");
		host.Execute("wait 25");
		host.Execute("click Haczyk");
		// With the tower built, the hook plays its exit and leads into the second cellar in
		// episode 2.
		Assert.True(Playing(Piwnica1Consts.Cutscenes.haczyk_exit));
		host.Execute("wait 25");
		Assert.Equal("PiwnicaKretesa2", Application.loadedLevelName);
		Assert.Equal(Episode.Episode2, M.CurrentEpisode);
		Assert.True(Playing(Piwnica2Consts.Cutscenes.wstep));
		Assert.Equal(AdventureState.ItemFinished, State(AdventureItemType.HaczykPiwnica1));
		// The save was made in the episode scene: loaded, it goes on to the second cellar again.
		Assert.True(M.QuickLoad());
		host.Execute("wait 2");
		Assert.Equal("PiwnicaKretesa2", Application.loadedLevelName);
		Assert.Equal(Episode.Episode2, M.CurrentEpisode);
		Assert.True(Playing(Piwnica2Consts.Cutscenes.wstep));
	}

	[Fact]
	public void LoadingTheSaveOfThePushedMachineAndTakenCheeseGivesThemBack() {
		GameHost host = Free();
		Push(host);
		host.Execute("click Ser");
		host.Execute("wait 20");
		// The machine's pushed position, to compare after the load.
		Vector3 pralka = Collider(Piwnica1Consts.Colliders.Pralka1).transform.position;
		Assert.True(M.QuickLoad());
		host.Execute("wait 2");
		Assert.Equal(AdventureState.ItemPralkaPiwnica1MoveFinished, State(AdventureItemType.PralkaPiwnica1));
		Assert.Equal(AdventureState.ItemReady, State(AdventureItemType.HaczykPiwnica1));
		// The load also brings the tutorial back to stage 4.
		Assert.Equal(AdventureState.ItemState4, State(AdventureItemType.TutorialPiwnica1));
		Assert.Equal(pralka, Collider(Piwnica1Consts.Colliders.Pralka1).transform.position);
		// activeSelf checks the cheese's own flag, not its parents'.
		Assert.False(Collider(Piwnica1Consts.Colliders.Ser).gameObject.activeSelf);
		host.Execute("click InventoryButton");
		host.Execute("wait 2");
		Assert.Contains("\nSerPiwnica1 (", host.Execute("show"));
	}

	// A save in tutorial stage 2 (tutorial1 saves at its end) replays tutorial1 when loaded, which
	// needs the tutorial's own item.
	[Fact]
	public void LoadingASaveOfTheNotebookStageReplaysItsLesson() {
		GameHost host = HostRun.Start("PiwnicaKretesa1");
		host.Execute("wait 20");
		host.Execute("click WalkSurface0");
		host.Execute("wait 12");
		Assert.True(M.QuickLoad());
		host.Execute("wait 1");
		Assert.Equal(AdventureState.ItemState2, State(AdventureItemType.TutorialPiwnica1));
		// The load gives stage 2 and starts tutorial1 again.
		Assert.True(Playing(Piwnica1Consts.Cutscenes.tutorial1));
	}

	[Fact]
	public void TheHookBeforeTheTowerIsOnlyLookedAtOrTried() {
		GameHost host = Free();
		host.Execute("click Haczyk");
		// Before the push the hook is only looked at.
		Assert.True(Playing(Piwnica1Consts.Cutscenes.haczyk_look));
		host.Execute("wait 20");
		Push(host);
		host.Execute("click Haczyk");
		Assert.True(Playing(Piwnica1Consts.Cutscenes.haczyk_proba));
		host.Execute("wait 15");
		// After the push it is only tried: the hook stays ready and the level does not change.
		Assert.Equal(AdventureState.ItemReady, State(AdventureItemType.HaczykPiwnica1));
		Assert.Equal("PiwnicaKretesa1", Application.loadedLevelName);
	}
}
