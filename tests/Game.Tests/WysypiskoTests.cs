/*
 * Plays the dump scene through a GameHost that takes text commands ("click", "wait", "show") and
 * checks the result in several ways: through the AdventureManager singleton, the loaded level name
 * and the text the host returns. Every test starts a host, most of them through Free or WithHook;
 * WithHook runs Free and then takes the hook. Each wait must outlast the cutscene before the next
 * click or assertion. Otherwise that click can land mid-scene, or the state checked is not yet
 * set. Some tests set triggers, the episode or the location straight on the manager to reach
 * states that belong to other scenes.
 */
using System;
using UnityEngine;
using Xunit;
using static HostRun;

// The dump (Wysypisko), where episode 2 goes on with Kretes, through the host: his arrival, the
// hook he takes, Alfredo and Lucinda, the valves of the pipes task, the tunnel to the farm, saving.
public class WysypiskoTests : IDisposable {
	/// <summary>
	/// Read when xUnit builds the class, which it does for each test, so Dispose puts back the
	/// value from before that test and undoes the tests that switch subtitles on.
	/// </summary>
	readonly bool showSubtitles = GameConfig.ShowSubtitles;
	public void Dispose() { GameConfig.ShowSubtitles = showSubtitles; }

	/// <summary>
	/// Static, so it reads whichever manager is current, also after a test starts a second host.
	/// </summary>
	static AdventureManager M { get { return AdventureManager.Instance; } }
	/// <summary>
	/// Position of the current hero's object, compared before and after a walk click.
	/// </summary>
	static Vector3 Kretes() { return M.CurrentHero.NPCObject.transform.position; }

	// Whether the screen shows the text within the given seconds.
	static bool Shows(GameHost host, string text, float seconds) {
		// Checks before waiting, so text already shown passes at once; for 15 seconds this makes
		// up to 30 show calls half a second apart, and false comes only after all of them miss.
		for (float t = 0; t < seconds; t += 0.5f) {
			if (host.Execute("show").Contains(text)) return true;
			host.Execute("wait 0.5");
		}
		return false;
	}

	// After the arrival, with the player in control.
	static GameHost Free() {
		GameHost host = HostRun.Start("Wysypisko");
		// Twelve matches the arrival test's 1 + 11, long enough for kretes_enter to end.
		host.Execute("wait 12");
		// Fails the setup itself if the arrival is still playing, so later clicks are not lost in
		// a cutscene.
		Assert.False(M.CutsceneScript.IsPlaying);
		return host;
	}

	static GameHost WithHook() {
		GameHost host = Free();
		host.Execute("click haczyk");
		// Fifteen covers haczyk_take, as in the hook test.
		host.Execute("wait 15");
		return host;
	}

	[Fact]
	public void KretesArrivesGetsTheTaskToFindReksioThenWalksWhereThePlayerClicks() {
		GameHost host = HostRun.Start("Wysypisko");
		host.Execute("wait 1");
		Assert.True(Playing(WysypiskoConsts.Cutscenes.kretes_enter));
		Assert.Equal(AdventureItemType.Kretes, M.CurrentHero.Item);
		host.Execute("wait 11");
		Assert.False(M.CutsceneScript.IsPlaying);
		Assert.True(M.TriggerEnabled(AdventureTrigger.Verb_E2_WysypiskoEnter));
		Assert.Equal(AdventureState.TaskInProgress, State(AdventureItemType.E2_GdzieReksioTask));
		Vector3 start = Kretes();
		// Any change of position counts as the walk having started after three waited seconds.
		host.Execute("click WalkSurface0");
		host.Execute("wait 3");
		Assert.NotEqual(start, Kretes());
	}

	[Fact]
	public void TheTakenHookLeavesTheDumpForTheBar() {
		GameHost host = Free();
		host.Execute("click haczyk");
		Assert.True(Playing(WysypiskoConsts.Cutscenes.haczyk_take));
		host.Execute("wait 15");
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.Haczyk));
		// The hook's collider is switched off, not just hidden.
		Assert.False(Collider(WysypiskoConsts.Colliders.haczyk).gameObject.activeInHierarchy);
		// The exact reply, newline included, that the host gives for a name it no longer finds.
		Assert.Equal("no object haczyk\n", host.Execute("click haczyk"));
		Assert.Contains(M.GetAdventureItem(AdventureItemType.Haczyk), M.CarriedItems);
		// The show text lists inventory entries as pod_ plus the name and " (" on a line of their
		// own; the leading newline ties the match to the start of that line.
		Assert.Contains("\npod_Haczyk (", host.Execute("show"));
	}

	[Fact]
	public void TheHookGivenToAlfredoGetsHisAnswerAndOnAValveTheNoCanDo() {
		GameHost host = WithHook();
		// Clicking an inventory entry and then a target uses the item on that target.
		host.Execute("click pod_Haczyk");
		host.Execute("click Alfredo");
		Assert.True(Playing(WysypiskoConsts.Cutscenes.afredo_use_item));
		host.Execute("wait 20");
		// Alfredo's answer leaves the hook with Kretes.
		Assert.Contains(M.GetAdventureItem(AdventureItemType.Haczyk), M.CarriedItems);
		host.Execute("click pod_Haczyk");
		host.Execute("click zawor_1");
		// Before the pipes task the valves are not spawned, so using the hook on one gives only
		// the generic refusal.
		Assert.True(Playing(GlobalCutscenes.KretesNoCanDo));
		host.Execute("wait 6");
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.Haczyk));
		Assert.Equal(AdventureState.ItemNotSpawnedYet, State(AdventureItemType.ZaworyWysypisko));
	}

	[Fact]
	public void TalkingToAlfredoPlaysHisTalkWithSubtitlesThenGivesThePipesTask() {
		GameConfig.ShowSubtitles = true;
		GameHost host = Free();
		host.Execute("click Alfredo");
		Assert.True(Playing(WysypiskoConsts.Cutscenes.alfredo_talk_0));
		// This first match includes the quote mark, so the key must follow a quote in the show
		// text.
		Assert.True(Shows(host, "\"[Wysypisko.kr_ws016]", 15));
		Assert.True(Shows(host, "[Wysypisko.al_ws017]", 5));
		host.Execute("wait 10");
		Assert.False(M.CutsceneScript.IsPlaying);
		Assert.Equal(AdventureState.NPCTalk1Finished, State(AdventureItemType.AlfredoWy));
		host.Execute("click Alfredo");
		Assert.True(Playing(WysypiskoConsts.Cutscenes.alfredo_talk_1));
		host.Execute("wait 40");
		// Only the second talk starts the pipes task and spawns the valves.
		Assert.Equal(AdventureState.TaskInProgress, State(AdventureItemType.E2_RuryTask));
		Assert.Equal(AdventureState.ItemSpawned, State(AdventureItemType.ZaworyWysypisko));
	}

	[Fact]
	public void TheTunnelLeadsToTheFarmAndBackOutOfIt() {
		GameHost host = Free();
		host.Execute("click farma");
		Assert.True(Playing(WysypiskoConsts.Cutscenes.tunelnafarme));
		host.Execute("wait 20");
		Assert.Equal("Farma", Application.loadedLevelName);
		Assert.Equal(Location.Farma, M.CurrentLocation);
		// The return is made straight through SetLocation, not by clicking in the farm; one second
		// loads the dump and starts tunelzfarmy.
		M.SetLocation(Location.Wysypisko);
		host.Execute("wait 1");
		Assert.Equal("Wysypisko", Application.loadedLevelName);
		Assert.True(Playing(WysypiskoConsts.Cutscenes.tunelzfarmy));
	}

	[Fact]
	public void LookingAtWhereTheTracksStopTellsWhatKretesSees() {
		GameHost host = Free();
		host.Execute("click sladStop2");
		Assert.True(Playing(WysypiskoConsts.Cutscenes.slady_stop_2));
		host.Execute("wait 20");
		Assert.False(M.CutsceneScript.IsPlaying);
		Assert.True(M.TriggerEnabled(AdventureTrigger.Verb_SladyStopUse));
	}

	[Fact]
	public void LoadingTheSaveOfTheTakenHookGivesItBack() {
		GameHost host = WithHook();
		host.Execute("click Alfredo");
		host.Execute("wait 25");
		Assert.Equal(AdventureState.NPCTalk1Finished, State(AdventureItemType.AlfredoWy));
		// The asserts that follow expect the state from before the load: hook taken, collider off,
		// Alfredo's first talk done.
		Assert.True(M.QuickLoad());
		host.Execute("wait 2");
		Assert.Equal("Wysypisko", Application.loadedLevelName);
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.Haczyk));
		Assert.False(Collider(WysypiskoConsts.Colliders.haczyk).gameObject.activeSelf);
		Assert.Contains(M.GetAdventureItem(AdventureItemType.Haczyk), M.CarriedItems);
		// The inventory button is clicked before show is searched for pod_Haczyk.
		host.Execute("click InventoryButton");
		host.Execute("wait 2");
		Assert.Contains("\npod_Haczyk (", host.Execute("show"));
		Assert.Equal(AdventureState.NPCTalk1Finished, State(AdventureItemType.AlfredoWy));
		Assert.True(M.TriggerEnabled(AdventureTrigger.Verb_E2_WysypiskoEnter));
	}

	[Fact]
	public void AtTheWindowLucindaTakesTheReportThenListsTheAttachments() {
		GameConfig.ShowSubtitles = true;
		GameHost host = Free();
		host.Execute("click Lucinda");
		Assert.True(Playing(WysypiskoConsts.Cutscenes.lucinda_okienko));
		Assert.True(Shows(host, "[Wysypisko.lu_ws077]", 12));
		host.Execute("wait 8");
		Assert.Equal(AdventureState.NPCTalk1Finished, State(AdventureItemType.LucindaWy));
		host.Execute("click Lucinda");
		Assert.True(Playing(WysypiskoConsts.Cutscenes.lucinda_talk_0));
		// Ninety seconds covers the long talk, which ends with two tasks started at once.
		host.Execute("wait 90");
		Assert.False(M.CutsceneScript.IsPlaying);
		Assert.Equal(AdventureState.NPCTalk2Finished, State(AdventureItemType.LucindaWy));
		Assert.Equal(AdventureState.TaskInProgress, State(AdventureItemType.E2_SrubkiTask));
		Assert.Equal(AdventureState.TaskInProgress, State(AdventureItemType.E2_ZalacznikTask));
	}

	// Lucinda's list (the vaccination task) before the guards' first talk: after that talk their
	// next one still sends Kretes behind the screen.
	[Fact]
	public void WithLucindasListFirstTheGuardsFirstTalkLeadsOnToTheScreen() {
		GameHost host = Free();
		PlayOut(host, "click Lucinda", WysypiskoConsts.Cutscenes.lucinda_okienko);
		PlayOut(host, "click Lucinda", WysypiskoConsts.Cutscenes.lucinda_talk_0);
		Assert.Equal(AdventureState.TaskInProgress, State(AdventureItemType.E2_SzczepienieTask));
		// Moving to the prison through SetLocation; one second loads it.
		M.SetLocation(Location.Wiezienie);
		host.Execute("wait 1");
		Done(host);
		PlayOut(host, "click Straznik1", WiezienieConsts.Cutscenes.StraznicyTalk1);
		PlayOut(host, "click Straznik2", WiezienieConsts.Cutscenes.StraznicyTalk2);
		Assert.Equal(AdventureState.ItemReady, State(AdventureItemType.ParawanWiezienie));
	}

	// The screws are taken only when all three were gathered (before the mayor's seat, on the
	// market, in the prison); the hook is nonsense to her.
	[Fact]
	public void LucindaTakesTheScrewsOnlyWhenAllThreeWereGathered() {
		GameHost host = Free();
		// The window talks and the start of both later tasks are set straight, with only the PSB
		// screw taken and the screws item put into the inventory.
		M.Trigger(AdventureTrigger.Verb_E2_Okienko_3Task_Done);
		M.Trigger(AdventureTrigger.Verb_E2_ZalacznikTask_Start);
		M.Trigger(AdventureTrigger.Verb_E2_SrubkiTask_Start);
		M.Trigger(AdventureTrigger.Verb_SrubkaPSB_Take);
		M.AddItemUI(AdventureItemType.Srubki);
		host.Execute("wait 1");
		host.Execute("click pod_Srubki");
		host.Execute("click Lucinda");
		// One screw of three gives srubki_za_malo and leaves the task running.
		Assert.True(Playing(WysypiskoConsts.Cutscenes.srubki_za_malo));
		host.Execute("wait 25");
		Assert.Equal(AdventureState.TaskInProgress, State(AdventureItemType.E2_SrubkiTask));
		// The market and prison screws complete the set, so the same use now gives srubki_ok.
		M.Trigger(AdventureTrigger.Verb_RynekSrubkaTake);
		M.Trigger(AdventureTrigger.Verb_WiezienieSrubkaTake);
		host.Execute("click pod_Srubki");
		host.Execute("click Lucinda");
		Assert.True(Playing(WysypiskoConsts.Cutscenes.srubki_ok));
		host.Execute("wait 25");
		Assert.Equal(AdventureState.TaskFinished, State(AdventureItemType.E2_SrubkiTask));
		Assert.Equal(AdventureState.ItemFinished, State(AdventureItemType.Srubki));
		// The screws are used up and nothing else was carried.
		Assert.Empty(M.CarriedItems);
	}

	// Water gushes from a pipe while either of its two valves is open; with every valve closed
	// Alfredo ends the pipes task.
	[Fact]
	public void APipeStopsWhenBothItsValvesAreClosedAndAllClosedEndThePipesTask() {
		GameHost host = Free();
		// The talk and the task start are set straight, so the valves are live without playing the
		// talks.
		M.Trigger(AdventureTrigger.Verb_AlfredoTalk0);
		M.Trigger(AdventureTrigger.Verb_E2_RuryTask_Start);
		GameObject chlustA = M.CurrentScene.Animations[WysypiskoConsts.Animations.chlustA].gameObject;
		Assert.True(chlustA.activeSelf);
		// Closing valve 1 alone plays its cutscene but leaves pipe A gushing, since valve 2 is
		// still open.
		host.Execute("click zawor_1");
		Assert.True(Playing(WysypiskoConsts.Cutscenes.zawor_1A_close));
		host.Execute("wait 15");
		Assert.False(M.CutsceneScript.IsPlaying);
		Assert.True(chlustA.activeSelf);
		host.Execute("click zawor_2");
		Assert.True(Playing(WysypiskoConsts.Cutscenes.zawor_2A_close));
		host.Execute("wait 20");
		Assert.False(chlustA.activeSelf);
		// Reopening one valve of a pipe starts its water again.
		host.Execute("click zawor_1");
		Assert.True(Playing(WysypiskoConsts.Cutscenes.zawor_1A_open));
		host.Execute("wait 20");
		Assert.True(chlustA.activeSelf);
		// Valve 1 is closed again, so with 2 closed both of pipe A's valves are shut before the
		// rest.
		host.Execute("click zawor_1");
		host.Execute("wait 20");
		// Valves 3 to 10 are closed one by one; closing the last one starts zawor_sukces.
		for (int i = 3; i <= 10; i++) {
			host.Execute("click zawor_" + i);
			host.Execute("wait 20");
		}
		Assert.True(Playing(WysypiskoConsts.Cutscenes.zawor_sukces));
		host.Execute("wait 120");
		Assert.Equal(AdventureState.TaskFinished, State(AdventureItemType.E2_RuryTask));
		Assert.Equal(AdventureState.ItemFinished, State(AdventureItemType.ZaworyWysypisko));
		Assert.Equal(AdventureState.NPCTalk2Finished, State(AdventureItemType.AlfredoWy));
	}

	// Without the sorting job Kretes only asks Alfredo about the hall; with it he goes in, and
	// coming back out he is owed his pay.
	[Fact]
	public void TheSortingHallTakesKretesInOnlyWithTheJobAndBackOutHeIsOwedHisPay() {
		GameHost host = Free();
		// Without the job the click plays sortownia_use and the level stays the dump.
		host.Execute("click sortowania");
		Assert.True(Playing(WysypiskoConsts.Cutscenes.sortownia_use));
		host.Execute("wait 25");
		Assert.Equal("Wysypisko", Application.loadedLevelName);
		M.Trigger(AdventureTrigger.Verb_E2_SortowanieTask_Start);
		host.Execute("click sortowania");
		Assert.True(Playing(WysypiskoConsts.Cutscenes.sortownia_enter_first_time));
		host.Execute("wait 25");
		Assert.Equal("Sortownia", Application.loadedLevelName);
		Assert.True(M.TriggerEnabled(AdventureTrigger.Verb_SortowniaFirstEnter));
		// Leaving the hall through SetLocation plays sortownia_exit on arrival.
		M.SetLocation(Location.Wysypisko);
		host.Execute("wait 1");
		Assert.Equal("Wysypisko", Application.loadedLevelName);
		Assert.True(Playing(WysypiskoConsts.Cutscenes.sortownia_exit));
		host.Execute("wait 20");
		// Cast to AlfredoWy to read BylWSortowni, which the exit sets.
		Assert.True(((AlfredoWy)M.FindItem(AdventureItemType.AlfredoWy)).BylWSortowni);
		host.Execute("click sortowania");
		// Once the first entry is done, later clicks play the plain entry.
		Assert.True(Playing(WysypiskoConsts.Cutscenes.sortownia_enter));
	}
	// The poster and the spray are taken as they lie; the sign Kretes only looks at until he has
	// seen the prison wall that he needs it for. Each taken thing leaves the dump for the bar.
	[Fact]
	public void ThePosterTheSprayAndTheSignLeaveTheDumpForTheBar() {
		GameHost host = Free();
		// The first look at the sign does not spawn it.
		PlayOut(host, "click znak", WysypiskoConsts.Cutscenes.znak_use);
		Assert.Equal(AdventureState.ItemNotSpawnedYet, State(AdventureItemType.ZnakWysypisko));
		// The wall's first look is in the prison, in episode 3: set here.
		M.Trigger(AdventureTrigger.Verb_ReksioWiezienieOdnaleziony);
		M.Trigger(AdventureTrigger.Verb_ScianaWiezienieUse);
		PlayOut(host, "click plakat", WysypiskoConsts.Cutscenes.plakat_take);
		PlayOut(host, "click sprej", WysypiskoConsts.Cutscenes.sprej_take);
		PlayOut(host, "click znak", WysypiskoConsts.Cutscenes.znak_take);
		string screen = host.Execute("show");
		foreach (AdventureItemType item in new[] { AdventureItemType.PlakatWysypisko, AdventureItemType.Sprej, AdventureItemType.ZnakWysypisko }) {
			Assert.Equal(AdventureState.ItemTaken, State(item));
			Assert.Contains(M.GetAdventureItem(item), M.CarriedItems);
			Assert.Contains("\npod_" + item + " (", screen);
		}
		// Each taken thing is gone from the scene's clickable objects.
		foreach (string thing in new[] { "plakat", "sprej", "znak" }) Assert.Equal("no object " + thing + "\n", host.Execute("click " + thing));
	}

	// After the pipes Alfredo has his talks in their order up to the sorting job; back from the
	// hall he pays, then takes Kretes off the job; after it he has his last talk.
	[Fact]
	public void AfterThePipesAlfredosLaterTalksComeInTheirOrder() {
		GameHost host = Free();
		PlayOut(host, "click Alfredo", WysypiskoConsts.Cutscenes.alfredo_talk_0);
		PlayOut(host, "click Alfredo", WysypiskoConsts.Cutscenes.alfredo_talk_1);
		// Every valve starts open here, so one click each closes all ten and ends the task.
		for (int i = 1; i <= 10; i++) {
			host.Execute("click zawor_" + i);
			Done(host);
		}
		Assert.Equal(AdventureState.NPCTalk2Finished, State(AdventureItemType.AlfredoWy));
		// Relies on alfredo_talk_3 to alfredo_talk_7 having consecutive values: talk 5 gives
		// alfredo_talk_3 + 2.
		for (int talk = 3; talk <= 7; talk++) PlayOut(host, "click Alfredo", WysypiskoConsts.Cutscenes.alfredo_talk_3 + talk - 3);
		Assert.Equal(AdventureState.TaskInProgress, State(AdventureItemType.E2_SortowanieTask));
		// Talk 9 comes before the hall; talk 8 only after it.
		PlayOut(host, "click Alfredo", WysypiskoConsts.Cutscenes.alfredo_talk_9);
		PlayOut(host, "click sortowania", WysypiskoConsts.Cutscenes.sortownia_enter_first_time);
		Assert.Equal("Sortownia", Application.loadedLevelName);
		host.Execute("wait 2");
		// In the hall the help is dismissed and the exit button leaves.
		host.Execute("click HelpAnn0");
		host.Execute("wait 3");
		host.Execute("click ButtonExit");
		// Polls up to 30 seconds, stopping once the dump is loaded.
		for (int i = 0; i < 30 && Application.loadedLevelName != "Wysypisko"; i++) host.Execute("wait 1");
		Assert.True(Playing(WysypiskoConsts.Cutscenes.sortownia_exit));
		Done(host);
		PlayOut(host, "click Alfredo", WysypiskoConsts.Cutscenes.alfredo_talk_8);
		PlayOut(host, "click Alfredo", WysypiskoConsts.Cutscenes.alfredo_talk_10);
		Assert.Equal(AdventureState.TaskFinished, State(AdventureItemType.E2_SortowanieTask));
		PlayOut(host, "click Alfredo", WysypiskoConsts.Cutscenes.alfredo_talk_11);
		// Talk 11 repeats as the last talk.
		PlayOut(host, "click Alfredo", WysypiskoConsts.Cutscenes.alfredo_talk_11);
	}

	// Before episode 3 (the hideout's first) the back door can't be used; from it on, Kretes back at
	// the dump from the hideout opens it and goes through.
	[Fact]
	public void KretesOpensTheBackDoorFromEpisodeThreeThenGoesThroughItIntoTheResistancesHideout() {
		GameHost host = Free();
		// From the plain arrival the closed door gives only the refusal and stays unspawned.
		PlayOut(host, "click drzwi_close", GlobalCutscenes.KretesNoCanDo);
		Assert.Equal(AdventureState.ItemNotSpawnedYet, State(AdventureItemType.DrzwiWysypisko));
		// A new host starts in the hideout, and EnterExit brings Kretes back to the dump.
		host = HostRun.Start("RuchOporu");
		host.Execute("wait 25");
		host.Execute("click EnterExit");
		host.Execute("wait 25");
		Done(host);
		PlayOut(host, "click drzwi_close", WysypiskoConsts.Cutscenes.drzwi_open);
		Assert.Equal(AdventureState.DoorOpened, State(AdventureItemType.DrzwiWysypisko));
		Assert.Equal("Wysypisko", Application.loadedLevelName);
		// With the door open, the same click now leads into the hideout.
		host.Execute("click drzwi_close");
		Assert.True(Playing(WysypiskoConsts.Cutscenes.enter_ruch_oporu));
		host.Execute("wait 30");
		Assert.Equal("RuchOporu", Application.loadedLevelName);
		Assert.Equal(Location.RuchOporu, M.CurrentLocation);
	}

	// In episode 3, after the stone was used at the prison, the guards arrest Fernando and Alfredo
	// at the dump and take them to the prison. Episode 3 and the stone are the prison's, set here.
	[Fact]
	public void AfterTheStoneAtThePrisonTheGuardsArrestTheResistanceAtTheDump() {
		GameHost host = Free();
		// The episode and the stone use are set straight, then the dump is re-entered through
		// SetLocation so the arrest plays on arrival.
		M.CurrentEpisode = Episode.Episode3;
		M.Trigger(AdventureTrigger.Verb_KamienUse);
		M.SetLocation(Location.Wysypisko);
		host.Execute("wait 1");
		Assert.True(Playing(WiezienieConsts.Cutscenes.aresztowanie));
		// Polls up to 90 seconds while the dump is still loaded, ending when the arrest has moved
		// on to the prison.
		for (int i = 0; i < 90 && Application.loadedLevelName == "Wysypisko"; i++) host.Execute("wait 1");
		Assert.True(M.TriggerEnabled(AdventureTrigger.Verb_E3_RuchOporuPojmany));
		Assert.Equal("Wiezienie", Application.loadedLevelName);
	}
}
