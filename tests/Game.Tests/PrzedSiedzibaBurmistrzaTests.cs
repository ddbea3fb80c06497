using System;
using UnityEngine;
using Xunit;
using static HostRun;

// In front of the mayor's seat (PrzedSiedzibaBurmistrza), episode 2, through the host: Kretes's
// first arrival and later ones, the screwdriver he takes and the screw he takes with it, the guard
// at the gate, the pass that gets him in, saving, the digger, Lucinda, and the outro's copy of the
// scene.
public class PrzedSiedzibaBurmistrzaTests : IDisposable {
	readonly bool showSubtitles = GameConfig.ShowSubtitles;
	public void Dispose() { GameConfig.ShowSubtitles = showSubtitles; }

	static AdventureManager M { get { return AdventureManager.Instance; } }
	static bool Carried(AdventureItemType item) { return M.CarriedItems.Contains(M.GetAdventureItem(item)); }

	// After the opening, with control.
	static GameHost Free() {
		GameHost host = HostRun.Start("PrzedSiedzibaBurmistrza");
		host.Execute("wait 12");
		Assert.False(M.CutsceneScript.IsPlaying);
		return host;
	}

	static void TakeScrewdriver(GameHost host) {
		host.Execute("click Srubokret");
		host.Execute("wait 8");
	}

	static void UseOn(GameHost host, string item, string target) {
		host.Execute("click pod_" + item);
		host.Execute("click " + target);
	}

	[Fact]
	public void TheFirstArrivalPlaysKretesLineThenHeWalksWhereThePlayerClicks() {
		GameConfig.ShowSubtitles = true;
		GameHost host = HostRun.Start("PrzedSiedzibaBurmistrza");
		host.Execute("wait 1");
		Assert.True(Playing(PSBConsts.Cutscenes.epizod2_kretes_talk_1));
		host.Execute("wait 3");
		Assert.Contains("\"[PSB.kr_ps001]\"", host.Execute("show"));
		host.Execute("wait 8");
		Assert.False(M.CutsceneScript.IsPlaying);
		Assert.True(M.TriggerEnabled(AdventureTrigger.Verb_E2_PSB_FirstTime));
		Vector3 start = M.GetAdventureNPC(AdventureItemType.Kretes).NPCObject.transform.position;
		host.Execute("click WalkSurface0");
		host.Execute("wait 1");
		Assert.NotEqual(start, M.GetAdventureNPC(AdventureItemType.Kretes).NPCObject.transform.position);
	}

	[Fact]
	public void TheTakenScrewdriverLeavesTheSceneForTheBar() {
		GameHost host = Free();
		host.Execute("click Srubokret");
		host.Execute("wait 1");
		Assert.True(Playing(PSBConsts.Cutscenes.epizod2_srubokret_take));
		host.Execute("wait 7");
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.Srubokret));
		Assert.False(Collider(PSBConsts.Colliders.Srubokret).gameObject.activeInHierarchy);
		Assert.True(Carried(AdventureItemType.Srubokret));
		Assert.Contains("\nSrubokret (", host.Execute("show"));
	}

	[Fact]
	public void TheScrewdriverTakesTheScrewButOnTheGateGivesTheNoCanDo() {
		GameHost host = Free();
		TakeScrewdriver(host);
		UseOn(host, "Srubokret", "Wrota");
		Assert.True(Playing(GlobalCutscenes.KretesNoCanDo));
		host.Execute("wait 5");
		Assert.True(Carried(AdventureItemType.Srubokret));
		UseOn(host, "Srubokret", "Srubka");
		host.Execute("wait 1");
		Assert.True(Playing(PSBConsts.Cutscenes.epizod2_srubka_take));
		host.Execute("wait 8");
		Assert.Equal(AdventureState.ItemFinished, State(AdventureItemType.SrubkaPSB));
		Assert.False(Collider(PSBConsts.Colliders.Srubka).gameObject.activeInHierarchy);
		Assert.True(Carried(AdventureItemType.Srubki));
		Assert.True(Carried(AdventureItemType.Srubokret));
	}

	[Fact]
	public void TalkingToTheGuardPlaysHisLinesWithSubtitlesThenHisRefusal() {
		GameConfig.ShowSubtitles = true;
		GameHost host = Free();
		host.Execute("click StraznikObject");
		host.Execute("wait 1");
		Assert.True(Playing(PSBConsts.Cutscenes.epizod2_straznik1_talk_1));
		string shown = "";
		for (int i = 0; i < 30 && M.CutsceneScript.IsPlaying; i++) {
			host.Execute("wait 1");
			shown += host.Execute("show");
		}
		Assert.Contains("\"[PSB.kr_ps003]", shown);
		Assert.Contains("[PSB.s1_ps004]", shown);
		Assert.Equal(AdventureState.NPCTalk1Finished, State(AdventureItemType.Straznik1PSB));
		host.Execute("click StraznikObject");
		host.Execute("wait 1");
		Assert.True(Playing(PSBConsts.Cutscenes.epizod2_straznik1_talk_3));
	}

	[Fact]
	public void ThePassGivenToTheGuardLeadsThroughTheGateIntoTheMayorsSeat() {
		GameHost host = Free();
		M.AddItemUI(AdventureItemType.Glejt);
		host.Execute("wait 1");
		UseOn(host, "Glejt", "StraznikObject");
		host.Execute("wait 1");
		Assert.True(Playing(PSBConsts.Cutscenes.epizod2_straznik1_useGlejt_1));
		for (int i = 0; i < 40 && Application.loadedLevelName == "PrzedSiedzibaBurmistrza"; i++) host.Execute("wait 1");
		Assert.Equal("SiedzibaBurmistrza", Application.loadedLevelName);
		Assert.Equal(Location.PrzedSiedzibaBurmistrza, M.PrevLocation);
		Assert.False(Carried(AdventureItemType.Glejt));
	}

	[Fact]
	public void LoadingTheSaveAfterTheScrewGivesBackTheTakenThingsWithoutTheOpening() {
		GameHost host = Free();
		TakeScrewdriver(host);
		UseOn(host, "Srubokret", "Srubka");
		host.Execute("wait 9");
		Assert.True(M.QuickLoad());
		host.Execute("wait 2");
		Assert.Equal("PrzedSiedzibaBurmistrza", Application.loadedLevelName);
		Assert.False(M.CutsceneScript.IsPlaying);
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.Srubokret));
		Assert.Equal(AdventureState.ItemFinished, State(AdventureItemType.SrubkaPSB));
		Assert.False(Collider(PSBConsts.Colliders.Srubokret).gameObject.activeSelf);
		Assert.False(Collider(PSBConsts.Colliders.Srubka).gameObject.activeSelf);
		Assert.True(Carried(AdventureItemType.Srubokret));
		Assert.True(Carried(AdventureItemType.Srubki));
		host.Execute("click InventoryButton");
		host.Execute("wait 2");
		Assert.Contains("\nSrubki (", host.Execute("show"));
	}

	[Fact]
	public void ComingBackPlaysTheShortArrivalAndWithThePassFernandosTalk() {
		GameHost host = Free();
		M.SetLocation(Location.PrzedSiedzibaBurmistrza);
		host.Execute("wait 1");
		Assert.True(Playing(PSBConsts.Cutscenes.epizod3_enter_normal));
		host.Execute("wait 12");
		Assert.False(M.CutsceneScript.IsPlaying);
		M.AddItemUI(AdventureItemType.Glejt);
		M.SetLocation(Location.PrzedSiedzibaBurmistrza);
		host.Execute("wait 1");
		Assert.True(Playing(PSBConsts.Cutscenes.epizod2_fernando_talk_7_glejtFinished));
		for (int i = 0; i < 40 && M.CutsceneScript.IsPlaying; i++) host.Execute("wait 1");
		Assert.True(M.TriggerEnabled(AdventureTrigger.Verb_E2_FotaBurmistrza_Start));
	}

	// In episode 2 the watching digger keeps Kretes off the siren: he answers, the siren stays.
	[Fact]
	public void InEpisode2TheScrewdriverOnTheSirenOnlyGetsTheDiggersWarning() {
		GameConfig.ShowSubtitles = true;
		GameHost host = Free();
		TakeScrewdriver(host);
		UseOn(host, "Srubokret", "Syrena");
		host.Execute("wait 1");
		Assert.True(Playing(PSBConsts.Cutscenes.epizod2_syrena_useSrubokret_1));
		host.Execute("wait 2");
		Assert.Contains("\"[PSB.ko_ps096]", host.Execute("show"));
		host.Execute("wait 6");
		Assert.False(M.CutsceneScript.IsPlaying);
		Assert.Equal(AdventureState.ItemSpawned, State(AdventureItemType.SyrenaPSB));
		Assert.True(Carried(AdventureItemType.Srubokret));
	}

	// The outro's copy of the scene holds the same script, which makes it the same location.
	[Fact]
	public void TheOutroVariantOfTheScenePlaysAsTheLocation() {
		GameHost host = HostRun.Start("PrzedSiedzibaBurmistrzaOutro");
		host.Execute("wait 1");
		Assert.Equal(Location.PrzedSiedzibaBurmistrza, M.CurrentLocation);
		Assert.NotNull(M.GetAdventureNPC(AdventureItemType.Kretes).NPCObject);
		Assert.True(Playing(PSBConsts.Cutscenes.epizod2_kretes_talk_1));
		host.Execute("wait 11");
		Assert.True(M.TriggerEnabled(AdventureTrigger.Verb_E2_PSB_FirstTime));
	}

	// Once the guard has asked for a pass, Lucinda sends Kretes to the third office window.
	[Fact]
	public void AfterTheGuardsTalkLucindaStartsTheOfficeWindowTask() {
		GameHost host = Free();
		host.Execute("click LucindaObject");
		host.Execute("wait 1");
		Assert.True(Playing(PSBConsts.Cutscenes.epizod2_lucinda_talk_1));
		for (int i = 0; i < 40 && M.CutsceneScript.IsPlaying; i++) host.Execute("wait 1");
		host.Execute("click StraznikObject");
		for (int i = 0; i < 40 && M.CutsceneScript.IsPlaying; i++) host.Execute("wait 1");
		host.Execute("click LucindaObject");
		host.Execute("wait 1");
		Assert.True(Playing(PSBConsts.Cutscenes.epizod2_lucinda_talk_2));
		for (int i = 0; i < 60 && M.CutsceneScript.IsPlaying; i++) host.Execute("wait 1");
		Assert.Equal(AdventureState.TaskInProgress, State(AdventureItemType.E2_Okienko_3Task));
		Assert.Equal(AdventureState.NPCTalk1Finished, State(AdventureItemType.LucindaPSB));
	}

	// What the screen shows until the playing cutscene is over.
	static string Shown(GameHost host, string command) {
		host.Execute(command);
		string shown = "";
		for (int i = 0; i < 60 && M.CutsceneScript.IsPlaying; i++) {
			host.Execute("wait 1");
			shown += host.Execute("show");
		}
		return shown;
	}

	// Fernando sends Kretes off until the guard has asked for a pass; then he tells of the market,
	// which opens on the map, and the map takes Kretes there.
	[Fact]
	public void FernandoOpensTheMarketOnTheMapAfterTheGuardsTalk() {
		GameConfig.ShowSubtitles = true;
		GameHost host = Free();
		host.Execute("click FernandoObject");
		Assert.True(Playing(PSBConsts.Cutscenes.epizod2_fernando_talk_1));
		Assert.Contains("[PSB.fe_ps029]", Shown(host, "wait 0"));
		Assert.False(M.IsLocationAvailable(Location.Rynek));
		Shown(host, "click StraznikObject");
		host.Execute("click FernandoObject");
		Assert.True(Playing(PSBConsts.Cutscenes.epizod2_fernando_talk_2));
		Assert.Contains("[PSB.fe_ps032]", Shown(host, "wait 0"));
		Assert.True(M.IsLocationAvailable(Location.Rynek));
		Assert.Equal(AdventureState.NPCTalk1Finished, State(AdventureItemType.FernandoPSB));
		PlayOut(host, "click FernandoObject", PSBConsts.Cutscenes.epizod2_fernando_talk_3);
		host.Execute("click MapButton");
		host.Execute("wait 3");
		host.Execute("click btn_rynek");
		for (int i = 0; i < 20 && Application.loadedLevelName != "Rynek"; i++) host.Execute("wait 1");
		Assert.Equal("Rynek", Application.loadedLevelName);
	}

	// Given the screwdriver he answers a wrong item, given the identity card his own answer; both
	// stay with Kretes.
	[Fact]
	public void FernandoAnswersTheItemsHeDoesNotTake() {
		GameConfig.ShowSubtitles = true;
		GameHost host = Free();
		TakeScrewdriver(host);
		UseOn(host, "Srubokret", "FernandoObject");
		Assert.True(Playing(PSBConsts.Cutscenes.epizod2_fernando_useItem_1));
		Assert.Contains("[PSB.fe_ps064]", Shown(host, "wait 0"));
		// The card is fished out at the market, not here.
		M.AddItemUI(AdventureItemType.Legitymacja);
		host.Execute("wait 1");
		UseOn(host, "Legitymacja", "FernandoObject");
		Assert.True(Playing(PSBConsts.Cutscenes.epizod2_fernando_useLegitymacja_1));
		Assert.Contains("[PSB.fe_ps059]", Shown(host, "wait 0"));
		Assert.True(Carried(AdventureItemType.Srubokret) && Carried(AdventureItemType.Legitymacja));
	}

	// After the market: his long talk once the card task is on, the posters once Kretes must find
	// money, a poster bought, and his last line once the money is found. The tasks start and end
	// in other locations (the dump, the market), so their triggers are set here.
	[Fact]
	public void FernandosLaterTalksFollowTheTasksAndHeBuysThePoster() {
		GameHost host = Free();
		Shown(host, "click StraznikObject");
		Shown(host, "click FernandoObject");
		M.Trigger(AdventureTrigger.Verb_E2_LegitymacjaTask_Start);
		PlayOut(host, "click FernandoObject", PSBConsts.Cutscenes.epizod2_fernando_talk_4);
		PlayOut(host, "click FernandoObject", PSBConsts.Cutscenes.epizod2_fernando_talk_3);
		M.Trigger(AdventureTrigger.Verb_E2_PieniadzeTask_Start);
		PlayOut(host, "click FernandoObject", PSBConsts.Cutscenes.epizod2_fernando_talk_5);
		Assert.Equal(AdventureState.TaskInProgress, State(AdventureItemType.E2_PlakatyTask));
		// The poster comes from the prison wall.
		M.AddItemUI(AdventureItemType.Plakat);
		host.Execute("wait 1");
		UseOn(host, "Plakat", "FernandoObject");
		Assert.True(Playing(PSBConsts.Cutscenes.epizod2_fernando_usePlakat_1));
		Done(host);
		Assert.False(Carried(AdventureItemType.Plakat));
		Assert.True(M.TriggerEnabled(AdventureTrigger.Verb_PlakatNaFernando));
		M.Trigger(AdventureTrigger.Verb_E2_PieniadzeTask_Done);
		PlayOut(host, "click FernandoObject", PSBConsts.Cutscenes.epizod2_fernando_talk_8);
	}

	// Going to the cross or to the sign on the machine brings the digger over to talk about it.
	[Fact]
	public void TheCrossAndTheSignGetTheDiggersTalk() {
		GameHost host = Free();
		PlayOut(host, "click ZnakDrogowy", PSBConsts.Cutscenes.epizod2_krzyz_talk_1);
		PlayOut(host, "click ZnakMaszyny", PSBConsts.Cutscenes.epizod2_znak_talk_1);
	}

	// Episode 3 (set as the scene's developer button does: the scene starts a game in episode 2, and
	// play within it does not reach the next episode): Fernando waits for the camera, takes it and
	// walks off, and is not there on the next visit.
	[Fact]
	public void InEpisode3FernandoTakesTheCameraAndGoes() {
		GameHost host = Free();
		M.Trigger(AdventureTrigger.StartEpisode3);
		M.CurrentEpisode = Episode.Episode3;
		M.SetLocation(Location.PrzedSiedzibaBurmistrza);
		host.Execute("wait 1");
		Done(host);
		PlayOut(host, "click ZnakDrogowy", PSBConsts.Cutscenes.epizod3_krzyz_talk_1);
		PlayOut(host, "click FernandoObject", PSBConsts.Cutscenes.epizod3_fernando_talk_1);
		// The camera with the mayor's photo comes from episode 2.
		M.AddItemUI(AdventureItemType.AparatSiedziba);
		host.Execute("wait 1");
		UseOn(host, "AparatSiedziba", "FernandoObject");
		Assert.True(Playing(PSBConsts.Cutscenes.epizod3_fernando_useAparat_1));
		Done(host);
		Assert.False(Carried(AdventureItemType.AparatSiedziba));
		Assert.Equal(AdventureState.NPCFinished, State(AdventureItemType.FernandoPSB));
		Assert.Equal(AdventureState.TaskInProgress, State(AdventureItemType.E3_SpotkacRuchuOporuTask));
		M.SetLocation(Location.PrzedSiedzibaBurmistrza);
		host.Execute("wait 1");
		Assert.False(M.CurrentScene.SceneObjects[PSBConsts.Objects.FernandoObject].activeSelf);
	}

	// Episode 5 (set as the scene's developer button does, for the same reason): Kretes speaks of the
	// tunnel; the statue's lever moves it aside, and the passage under it takes him into the mayor's
	// seat.
	[Fact]
	public void InEpisode5TheStatueOpensThePassageIntoTheMayorsSeat() {
		GameHost host = Free();
		M.Trigger(AdventureTrigger.StartEpisode5);
		M.CurrentEpisode = Episode.Episode5;
		M.SetLocation(Location.PrzedSiedzibaBurmistrza);
		host.Execute("wait 1");
		Done(host);
		PlayOut(host, "click Tunel", PSBConsts.Cutscenes.epizod5_tunel_talk_1);
		host.Execute("click PomnikPrzejscie");
		Assert.True(Playing(GlobalCutscenes.KretesNoCanDo));
		Done(host);
		PlayOut(host, "click PomnikDzwgnia", PSBConsts.Cutscenes.epizod5_statula_talk_1);
		Assert.True(M.TriggerEnabled(AdventureTrigger.Verb_PSB_Przejscie_Active));
		host.Execute("click PomnikPrzejscie");
		Assert.True(Playing(PSBConsts.Cutscenes.epizod5_SB_Exit));
		for (int i = 0; i < 30 && Application.loadedLevelName == "PrzedSiedzibaBurmistrza"; i++) host.Execute("wait 1");
		Assert.Equal("SiedzibaBurmistrza", Application.loadedLevelName);
	}
}
