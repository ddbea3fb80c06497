using System;
using UnityEngine;
using Xunit;
using static HostRun;

// The prison (Wiezienie), where Kretes comes in episode 2, through the host: the entry, the poster
// he takes, the screw he unscrews, the guards and Lucinda he talks to, the vaccination behind the
// screen, saving; in episode 3 the stone that takes him to the dump and finds Reksio.
public class WiezienieTests : IDisposable {
	readonly bool showSubtitles = GameConfig.ShowSubtitles;
	public void Dispose() { GameConfig.ShowSubtitles = showSubtitles; }

	static AdventureManager M { get { return AdventureManager.Instance; } }

	// Runs the game until the playing cutscene is over (at most a minute).
	static void Finish(GameHost host) {
		for (int i = 0; i < 60 && M.CutsceneScript.IsPlaying; i++) host.Execute("wait 1");
		Assert.False(M.CutsceneScript.IsPlaying);
	}

	// The prison after its entry.
	static GameHost Prison() {
		GameHost host = HostRun.Start("Wiezienie");
		host.Execute("wait 1");
		Finish(host);
		return host;
	}

	// The inventory bar, opened if it is not up (a new item brings it up).
	static void Bar(GameHost host) {
		if (M.GameUI.UIState == GameUIState.Visible) return;
		host.Execute("click InventoryButton");
		host.Execute("wait 2");
	}

	// A carried item from the bar on an object of the scene.
	static void UseOn(GameHost host, AdventureItemType item, string target) {
		Bar(host);
		host.Execute("click pod_" + item);
		host.Execute("click " + target);
	}

	[Fact]
	public void TheFirstEntryPlaysKretesLineThenHeWalksWhereThePlayerClicks() {
		GameConfig.ShowSubtitles = true;
		GameHost host = HostRun.Start("Wiezienie");
		host.Execute("wait 1");
		Assert.True(Playing(WiezienieConsts.Cutscenes.Ep2NormalEnter));
		for (int i = 0; i < 30 && !host.Execute("show").Contains("[Wiezienie.kr_wi001]"); i++) host.Execute("wait 0.5");
		Assert.Contains("\"[Wiezienie.kr_wi001]\"", host.Execute("show"));
		Finish(host);
		Assert.True(M.TriggerEnabled(AdventureTrigger.Verb_EP2_Wiezienie_Enter));
		Assert.True(M.IsMapAvailable);
		Assert.True(M.IsSlotOccupied(0));
		Vector3 start = M.CurrentHero.NPCObject.transform.position;
		host.Execute("click WalkSurface0");
		host.Execute("wait 1");
		Assert.NotEqual(start, M.CurrentHero.NPCObject.transform.position);
		// Coming back, he walks in without a word.
		M.SetLocation(Location.Wiezienie);
		host.Execute("wait 1");
		Assert.True(Playing(WiezienieConsts.Cutscenes.Ep2NoTalkEnter));
	}

	[Fact]
	public void TheTakenPosterLeavesTheWallForTheBar() {
		GameHost host = Prison();
		host.Execute("click Plakat");
		Assert.True(Playing(WiezienieConsts.Cutscenes.PlakatTake));
		Finish(host);
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.Plakat));
		Assert.False(Collider(WiezienieConsts.Colliders.Plakat).gameObject.activeInHierarchy);
		Assert.True(M.ContainsItemUI(AdventureItemType.Plakat));
		Bar(host);
		Assert.Contains("\nPlakat (", host.Execute("show"));
	}

	[Fact]
	public void TheScrewdriverUnscrewsTheScrewAndNotTheGuard() {
		GameHost host = Prison();
		M.AddItemUI(AdventureItemType.Srubokret);
		host.Execute("click Srubka");
		Assert.True(Playing(WiezienieConsts.Cutscenes.SrubkaUse));
		Finish(host);
		UseOn(host, AdventureItemType.Srubokret, "Straznik1");
		Assert.True(Playing(GlobalCutscenes.KretesNoCanDo));
		Finish(host);
		UseOn(host, AdventureItemType.Srubokret, "Srubka");
		Assert.True(Playing(WiezienieConsts.Cutscenes.SrubkaOdkrecam));
		Finish(host);
		Assert.Equal(AdventureState.ItemFinished, State(AdventureItemType.WiezienieSrubki));
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.Srubki));
		Assert.True(M.ContainsItemUI(AdventureItemType.Srubki));
		Assert.False(Collider(WiezienieConsts.Colliders.Srubka).gameObject.activeInHierarchy);
	}

	[Fact]
	public void TalkingToTheGuardsPlaysTheirTalkWithSubtitlesAndOpensTheMayorsSeat() {
		GameConfig.ShowSubtitles = true;
		GameHost host = Prison();
		host.Execute("click Straznik1");
		Assert.True(Playing(WiezienieConsts.Cutscenes.StraznicyTalk1));
		for (int i = 0; i < 30 && !host.Execute("show").Contains("[Wiezienie.s1_wi006]"); i++) host.Execute("wait 0.5");
		Assert.Contains("[Wiezienie.s1_wi006]", host.Execute("show"));
		Finish(host);
		Assert.Equal(AdventureState.NPCStraznicyTalk1Finished, State(AdventureItemType.WiezienieStraznik1));
		Assert.Equal(AdventureState.NPCStraznicyTalk1Finished, State(AdventureItemType.WiezienieStraznik2));
		Assert.True(M.IsLocationAvailable(Location.PrzedSiedzibaBurmistrza));
		host.Execute("click Straznik2");
		Assert.True(Playing(WiezienieConsts.Cutscenes.Straznik2Talk1));
	}

	// The vaccination: the task sends Kretes behind the screen, where the second guard gives him
	// the certificate; the screen is nothing before that.
	[Fact]
	public void WithTheVaccinationTaskTheGuardsSendKretesBehindTheScreen() {
		GameHost host = Prison();
		host.Execute("click Straznik1");
		Finish(host);
		host.Execute("click ParawanWiezienie");
		Assert.False(Playing(WiezienieConsts.Cutscenes.ParawanTalk1));
		Finish(host);
		M.Trigger(AdventureTrigger.Verb_E2_SzczepienieTask_Start);
		host.Execute("click Straznik2");
		Assert.True(Playing(WiezienieConsts.Cutscenes.StraznicyTalk2));
		Finish(host);
		Assert.Equal(AdventureState.ItemReady, State(AdventureItemType.ParawanWiezienie));
		host.Execute("click Straznik2");
		Assert.True(Playing(WiezienieConsts.Cutscenes.Straznik2Talk2));
		Finish(host);
		// Off the screen's blank stand-in, where the guards' talk leaves him.
		host.Execute("click WalkSurface0");
		host.Execute("wait 10");
		host.Execute("click ParawanWiezienie");
		Assert.True(Playing(WiezienieConsts.Cutscenes.ParawanTalk1));
		Finish(host);
		Assert.True(M.ContainsItemUI(AdventureItemType.ZaswiadczenieOSzczepieniu));
		Assert.Equal(AdventureState.NPCStraznicyZadanieSczepienie3, State(AdventureItemType.WiezienieStraznik2));
	}

	// Lucinda takes the form kit (handed over in front of the mayor's seat) only once she has called
	// Kretes over; then the form task is done and she has nothing more to say.
	[Fact]
	public void LucindaTakesTheFormKitOnlyAfterSheHasCalledKretesOver() {
		GameHost host = Prison();
		M.UpdateItemUI(AdventureItemType.FormularzKit);
		M.Trigger(AdventureTrigger.Verb_FormularzDostalem);
		UseOn(host, AdventureItemType.FormularzKit, "Lucinda");
		Assert.True(Playing(GlobalCutscenes.KretesNoCanDo));
		Finish(host);
		host.Execute("click Lucinda");
		Assert.True(Playing(WiezienieConsts.Cutscenes.LucindaAkuku));
		Finish(host);
		UseOn(host, AdventureItemType.FormularzKit, "Lucinda");
		Assert.True(Playing(WiezienieConsts.Cutscenes.LucindaUseFormularz));
		Finish(host);
		Assert.False(M.ContainsItemUI(AdventureItemType.FormularzKit));
		Assert.True(M.TriggerEnabled(AdventureTrigger.Verb_E2_FormularzKitTask_Done));
		Assert.Equal(AdventureState.WiezienieLucindaReady, State(AdventureItemType.WiezienieLucinda));
		host.Execute("click Lucinda");
		Assert.True(Playing(WiezienieConsts.Cutscenes.LucindaTalk1));
	}

	// Kretes looks down at the sleeping digger and up at the bat-mole, with a line of his for each.
	[Fact]
	public void KretesHasALineForTheSleepingDiggerAndTheBatMole() {
		GameHost host = Prison();
		Assert.True(M.GetAdventureNPC(AdventureItemType.WiezienieKopacz1).NPCAnimation.IsPlaying(KopaczPracujacyAnimations.Spi));
		host.Execute("click Kopacz");
		Assert.True(Playing(WiezienieConsts.Cutscenes.kopacz_talk1));
		for (int i = 0; i < 30 && !SoundSystem.Instance.IsPlaying(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_dod37); i++) host.Execute("wait 0.5");
		Assert.True(SoundSystem.Instance.IsPlaying(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_dod37));
		Finish(host);
		host.Execute("click batmole");
		Assert.True(Playing(WiezienieConsts.Cutscenes.batmole_talk1));
		for (int i = 0; i < 30 && !SoundSystem.Instance.IsPlaying(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_dod38); i++) host.Execute("wait 0.5");
		Assert.True(SoundSystem.Instance.IsPlaying(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_dod38));
		Finish(host);
	}

	// Episode 3, set in code as the scene's own developer button sets it: no other file moves a
	// running game into episode 3 (the prison's scene holds episode 2; where episode 3 begins is not
	// in the files). The stone in the yard ends the visit, Kretes goes to the dump with it.
	static GameHost Episode3(GameHost host) {
		M.Trigger(AdventureTrigger.StartEpisode3);
		M.CurrentEpisode = Episode.Episode3;
		M.SetLocation(Location.Wiezienie);
		host.Execute("wait 1");
		Finish(host);
		return host;
	}

	[Fact]
	public void InEpisode3TheTakenStoneTakesKretesToTheDump() {
		GameHost host = Episode3(Prison());
		Assert.Equal(AdventureState.ItemSpawned, State(AdventureItemType.Kamien));
		host.Execute("click Kamien");
		Assert.True(Playing(WiezienieConsts.Cutscenes.KamienTake));
		for (int i = 0; i < 60 && Application.loadedLevelName != "Wysypisko"; i++) host.Execute("wait 0.5");
		Assert.Equal("Wysypisko", Application.loadedLevelName);
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.Kamien));
		Assert.True(M.ContainsItemUI(AdventureItemType.Kamien));
	}

	[Fact]
	public void LoadingTheSaveAfterThePosterAndTheGuardsGivesThemBack() {
		GameHost host = Prison();
		host.Execute("click Plakat");
		Finish(host);
		host.Execute("click Straznik1");
		Finish(host);
		host.Execute("click Straznik2");
		Finish(host);
		Assert.True(M.QuickLoad());
		host.Execute("wait 2");
		Assert.Equal("Wiezienie", Application.loadedLevelName);
		Assert.False(M.CutsceneScript.IsPlaying);
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.Plakat));
		Assert.False(Collider(WiezienieConsts.Colliders.Plakat).gameObject.activeSelf);
		Assert.Equal(AdventureState.NPCStraznicyTalk1Finished, State(AdventureItemType.WiezienieStraznik1));
		Assert.True(M.IsLocationAvailable(Location.PrzedSiedzibaBurmistrza));
		Bar(host);
		Assert.Contains("\nPlakat (", host.Execute("show"));
	}

	// Back in the prison with the stone (as from the dump), Kretes throws it at a window: only
	// Reksio's (window 3) answers with Reksio, which takes the stone and opens the wall. The stone
	// is given in code: the dump's arrest, which brings him back with it, stops in the host (the
	// dump's Alfredo has no CutsceneIdleBehaviour, a component of its scene file).
	[Fact]
	public void TheStoneThrownAtReksiosWindowFindsHimAndOpensTheWall() {
		GameHost host = Episode3(Prison());
		M.Trigger(AdventureTrigger.Verb_KamienUse);
		M.UpdateItemUI(AdventureItemType.Kamien);
		UseOn(host, AdventureItemType.Kamien, "Okno1");
		Assert.True(Playing(WiezienieConsts.Cutscenes.epizod3_okno1Wiezienie_talk_1));
		Finish(host);
		Assert.True(M.ContainsItemUI(AdventureItemType.Kamien));
		Assert.Equal(AdventureState.ItemNotSpawnedYet, State(AdventureItemType.ScianaWiezienie));
		UseOn(host, AdventureItemType.Kamien, "Okno3");
		Assert.True(Playing(WiezienieConsts.Cutscenes.epizod3_okno3Wiezienie_talk_1));
		Finish(host);
		Assert.True(M.TriggerEnabled(AdventureTrigger.Verb_ReksioWiezienieOdnaleziony));
		Assert.False(M.ContainsItemUI(AdventureItemType.Kamien));
		Assert.Equal(AdventureState.ItemSpawned, State(AdventureItemType.ScianaWiezienie));
		host.Execute("click Sciana");
		Assert.True(Playing(WiezienieConsts.Cutscenes.epizod3_scianaWiezienie_talk_1));
	}
}
