using System;
using UnityEngine;
using Xunit;
using static HostRun;

// The market (Rynek) through the host: the first visit's intro, the doors between its two paths,
// the onion that lies there and goes to Bianca for a beet, the talks at Lucinda's window, saving;
// the money, the screw, the posters, the well, the second window, Sergio's cheese and the stall
// keepers' later talks, those of episodes 3 and 5.
public class RynekTests : IDisposable {
	readonly bool showSubtitles = GameConfig.ShowSubtitles;
	public void Dispose() { GameConfig.ShowSubtitles = showSubtitles; }

	static AdventureManager M { get { return AdventureManager.Instance; } }
	static bool OnPath(int path) { return M.CurrentHero.CurrentWalker == M.CurrentScene.Walkers[path]; }
	static bool Carried(AdventureItemType item) { return M.ContainsItemUI(item); }

	// The first visit's intro has played.
	static GameHost Free() {
		GameHost host = HostRun.Start("Rynek");
		host.Execute("wait 25");
		Assert.False(M.CutsceneScript.IsPlaying);
		return host;
	}

	// Through door 1 to the onion, which Kretes takes.
	static GameHost WithOnion() {
		GameHost host = Free();
		Play(host, "click drzwi1", RynekConsts.Cutscenes.drzwi_1, 15);
		Play(host, "click cebula", RynekConsts.Cutscenes.cebula_take, 8);
		return host;
	}

	static void UseOn(GameHost host, string item, string target, int cutscene) {
		host.Execute("click pod_" + item);
		PlayOut(host, "click " + target, cutscene);
	}

	// Carried from another location, set in code.
	static void Bring(GameHost host, AdventureItemType item) {
		M.AddItemUI(item);
		host.Execute("wait 1");
	}

	// Kretes is after the cheese and Sergio has named its price. Lucinda at the dump gives the
	// cheese task (Verb_E2_ZdobycSerTask_Start), which is set in code.
	static GameHost MoneyTask() {
		GameHost host = Free();
		PlayOut(host, "click pieniadze", RynekConsts.Cutscenes.rynek_piesos_take);
		PlayOut(host, "click SergioObject", RynekConsts.Cutscenes.epizod2_sergio_talk_1);
		PlayOut(host, "click SergioObject", RynekConsts.Cutscenes.epizod2_sergio_talk_2);
		M.Trigger(AdventureTrigger.Verb_E2_ZdobycSerTask_Start);
		PlayOut(host, "click SergioObject", RynekConsts.Cutscenes.epizod2_sergio_talk_3);
		Assert.Equal(AdventureState.TaskInProgress, State(AdventureItemType.E2_PieniadzeTask));
		return host;
	}

	// Bought with the market's money; the rest of the 60 piesos (the sorting hall, Fernando's
	// posters) is earned away from the market, so the money task's end is set in code. The mayor's
	// office's tests carry it in.
	public static GameHost WithCheese() {
		GameHost host = MoneyTask();
		M.Trigger(AdventureTrigger.Verb_E2_PieniadzeTask_Done);
		UseOn(host, "Piesos", "SergioObject", RynekConsts.Cutscenes.epizod2_sergio_usePesos_2);
		return host;
	}

	[Fact]
	public void TheFirstVisitPlaysTheIntroWithSubtitlesThenKretesWalksWhereThePlayerClicks() {
		GameConfig.ShowSubtitles = true;
		GameHost host = HostRun.Start("Rynek");
		host.Execute("wait 5");
		Assert.True(Playing(RynekConsts.Cutscenes.rynek_ini));
		Assert.Contains("\"[Rynek.", host.Execute("show"));
		host.Execute("wait 20");
		Assert.False(M.CutsceneScript.IsPlaying);
		Assert.True(M.TriggerEnabled(AdventureTrigger.Verb_E2_RynekFirstEnter));
		Vector3 start = Kretes();
		host.Execute("click WalkSurface0");
		host.Execute("wait 1");
		Assert.NotEqual(start, Kretes());
	}

	[Fact]
	public void Door1LeadsThroughThePassageToTheSecondPathAndDoor2Back() {
		GameHost host = Free();
		Assert.True(OnPath(RynekConsts.Path.Sciezka1));
		Play(host, "click drzwi1", RynekConsts.Cutscenes.drzwi_1, 15);
		Assert.True(OnPath(RynekConsts.Path.Sciezka2));
		Assert.True(M.CurrentScene.SceneObjects[RynekConsts.Objects.light2].activeSelf);
		Assert.False(M.CurrentScene.SceneObjects[RynekConsts.Objects.light1a].activeSelf);
		Play(host, "click drzwi2", RynekConsts.Cutscenes.drzwi_2, 15);
		Assert.True(OnPath(RynekConsts.Path.Sciezka1));
		Assert.False(M.CurrentScene.SceneObjects[RynekConsts.Objects.light2].activeSelf);
	}

	[Fact]
	public void TheTakenOnionLeavesTheSceneForTheBar() {
		GameHost host = WithOnion();
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.Cebula));
		Assert.False(Collider(RynekConsts.Colliders.cebula).gameObject.activeInHierarchy);
		Assert.Equal("no object cebula\n", host.Execute("click cebula"));
		Assert.True(Carried(AdventureItemType.Cebula));
		Assert.Contains("\nCebula (", host.Execute("show"));
	}

	[Fact]
	public void AskedAboutHerBeetsBiancaGivesOneForTheOnionWhichGoesThroughNoDoor() {
		GameHost host = WithOnion();
		host.Execute("click pod_Cebula");
		host.Execute("click drzwi2");
		Assert.True(Playing(GlobalCutscenes.KretesNoCanDo));
		host.Execute("wait 5");
		Assert.True(OnPath(RynekConsts.Path.Sciezka2));
		Play(host, "click drzwi2", RynekConsts.Cutscenes.drzwi_2, 15);
		PlayOut(host, "click burak", RynekConsts.Cutscenes.epizod2_burak_talk_1);
		host.Execute("click pod_Cebula");
		Play(host, "click BiancaObject", RynekConsts.Cutscenes.epizod2_bianca_useCebula_1, 20);
		Assert.Equal(AdventureState.ItemFinished, State(AdventureItemType.Cebula));
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.Burak));
		Assert.Equal(AdventureState.Rynek_BiancaAfterCebula, State(AdventureItemType.BiancaRynek));
		Assert.False(Carried(AdventureItemType.Cebula));
		Assert.True(Carried(AdventureItemType.Burak));
		string shown = host.Execute("show");
		Assert.Contains("\nBurak (", shown);
		Assert.DoesNotContain("\nCebula (", shown);
	}

	// At the shut window Kretes speaks alone; the first talk opens it, the next is Lucinda's.
	[Fact]
	public void TalkingAtLucindasWindowOpensItThenPlaysHerTalkWithSubtitles() {
		GameConfig.ShowSubtitles = true;
		GameHost host = Free();
		Play(host, "click drzwi1", RynekConsts.Cutscenes.drzwi_1, 15);
		Play(host, "click LucindaObject", RynekConsts.Cutscenes.epizod2_okienko_talk_1, 8);
		Assert.Equal(AdventureState.Rynek_LucindaAfterWindow, State(AdventureItemType.LucindaRynek));
		host.Execute("click LucindaObject");
		host.Execute("wait 6");
		Assert.True(Playing(RynekConsts.Cutscenes.epizod2_lucinda_talk_1));
		Assert.Contains("[Rynek.lu_ry014]", host.Execute("show"));
		host.Execute("wait 25");
		Assert.False(M.CutsceneScript.IsPlaying);
		Assert.Equal(AdventureState.Rynek_LucindaAfterTalk0, State(AdventureItemType.LucindaRynek));
		Assert.True(M.TriggerEnabled(AdventureTrigger.Verb_E2_FormularzKitTask_Start));
	}

	[Fact]
	public void LoadingTheSaveOfTheTakenOnionGivesItBackOnTheBar() {
		GameHost host = WithOnion();
		Assert.True(M.QuickLoad());
		host.Execute("wait 2");
		Assert.Equal("Rynek", Application.loadedLevelName);
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.Cebula));
		Assert.False(Collider(RynekConsts.Colliders.cebula).gameObject.activeSelf);
		Assert.True(Carried(AdventureItemType.Cebula));
		Assert.True(OnPath(RynekConsts.Path.Sciezka2));
		Assert.False(Playing(RynekConsts.Cutscenes.rynek_ini));
		host.Execute("click InventoryButton");
		host.Execute("wait 2");
		Assert.Contains("\nCebula (", host.Execute("show"));
	}

	// Before she has asked for it (window shut, or only opened) Lucinda does not take the beet.
	[Fact]
	public void LucindaTakesTheBeetOnlyOnceSheHasAskedForIt() {
		GameHost host = WithOnion();
		Play(host, "click drzwi2", RynekConsts.Cutscenes.drzwi_2, 15);
		host.Execute("click pod_Cebula");
		Play(host, "click BiancaObject", RynekConsts.Cutscenes.epizod2_bianca_useCebula_1, 20);
		Play(host, "click drzwi1", RynekConsts.Cutscenes.drzwi_1, 15);
		host.Execute("click pod_Burak");
		host.Execute("click LucindaObject");
		Assert.True(Playing(GlobalCutscenes.KretesNoCanDo));
		host.Execute("wait 5");
		Play(host, "click LucindaObject", RynekConsts.Cutscenes.epizod2_okienko_talk_1, 8);
		Play(host, "click LucindaObject", RynekConsts.Cutscenes.epizod2_lucinda_talk_1, 30);
		host.Execute("click pod_Burak");
		Play(host, "click LucindaObject", RynekConsts.Cutscenes.epizod2_lucinda_useBurak_1, 15);
		Assert.Equal(AdventureState.ItemFinished, State(AdventureItemType.Burak));
		Assert.Equal(AdventureState.Rynek_LucindaPoBuraku, State(AdventureItemType.LucindaRynek));
		Assert.False(Carried(AdventureItemType.Burak));
	}

	// The market's way out is the map; the onion goes along.
	[Fact]
	public void TheMapTakesKretesFromTheMarketToTheOpenPrisonWithTheOnion() {
		GameHost host = WithOnion();
		M.SetLocationAvailability(Location.Wiezienie, true);
		host.Execute("click MapButton");
		host.Execute("wait 4");
		host.Execute("click btn_wiezienie");
		for (int i = 0; i < 100 && Application.loadedLevelName != "Wiezienie"; i++) host.Execute("wait 0.1");
		Assert.Equal("Wiezienie", Application.loadedLevelName);
		Assert.Equal(Location.Rynek, M.PrevLocation);
		Assert.True(Carried(AdventureItemType.Cebula));
	}

	[Fact]
	public void TheMoneyOnTheGroundGoesToTheBar() {
		GameHost host = Free();
		PlayOut(host, "click pieniadze", RynekConsts.Cutscenes.rynek_piesos_take);
		Assert.Equal(AdventureState.ItemFinished, State(AdventureItemType.RynekPiesos));
		Assert.True(M.TriggerEnabled(AdventureTrigger.Verb_RynekPiesosTake));
		Assert.False(Collider(RynekConsts.Colliders.pieniadze).gameObject.activeInHierarchy);
		Assert.True(Carried(AdventureItemType.Piesos));
	}

	// By hand Kretes only looks at the screw; the screwdriver, which lies in front of the mayor's
	// seat, gets it out.
	[Fact]
	public void TheScrewComesOutWithTheScrewdriverOnly() {
		GameHost host = Free();
		PlayOut(host, "click srubka", RynekConsts.Cutscenes.srubka_use);
		Assert.Equal(AdventureState.ItemSpawned, State(AdventureItemType.RynekSrubki));
		Bring(host, AdventureItemType.Srubokret);
		UseOn(host, "Srubokret", "srubka", RynekConsts.Cutscenes.srubka_odkrecam);
		Assert.Equal(AdventureState.ItemFinished, State(AdventureItemType.RynekSrubki));
		Assert.True(M.TriggerEnabled(AdventureTrigger.Verb_RynekSrubkaTake));
		Assert.False(Collider(RynekConsts.Colliders.srubka).gameObject.activeInHierarchy);
		Assert.True(Carried(AdventureItemType.Srubki));
	}

	[Fact]
	public void BothPostersGoToTheBar() {
		GameHost host = Free();
		PlayOut(host, "click plakat1", RynekConsts.Cutscenes.epizod2_Plakat_talk_1);
		PlayOut(host, "click plakatSerowy", RynekConsts.Cutscenes.epizod2_ramon_plakat_serowy_take);
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.PlakatRynek));
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.PlakatSerowy));
		Assert.False(Collider(RynekConsts.Colliders.plakatSerowy).gameObject.activeInHierarchy);
		Assert.True(Carried(AdventureItemType.PlakatRynek) && Carried(AdventureItemType.PlakatSerowy));
	}

	// Kretes remarks on aidem and looks into the well; with the hook, which lies at the dump, he
	// fishes the ID card out of it.
	[Fact]
	public void TheHookFishesTheIdCardOutOfTheWell() {
		GameHost host = Free();
		PlayOut(host, "click aidem", RynekConsts.Cutscenes.aidem);
		PlayOut(host, "click studzienka", RynekConsts.Cutscenes.epizod2_studzienka_talk_1);
		Bring(host, AdventureItemType.Haczyk);
		UseOn(host, "Haczyk", "studzienka", RynekConsts.Cutscenes.epizod2_studzienka_useWedka_1);
		Assert.True(M.TriggerEnabled(AdventureTrigger.Verb_RynekLowiLegiytmacje));
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.Legitymacja));
		Assert.True(Carried(AdventureItemType.Legitymacja));
		Assert.False(Carried(AdventureItemType.Haczyk));
		PlayOut(host, "click studzienka", RynekConsts.Cutscenes.epizod2_studzienka_talk_1);
	}

	// At the second window Kretes speaks alone while Lucinda's shutter is down; then she answers.
	[Fact]
	public void AtTheSecondWindowLucindaAnswersOnceHersIsOpen() {
		GameHost host = Free();
		Play(host, "click drzwi1", RynekConsts.Cutscenes.drzwi_1, 15);
		PlayOut(host, "click okienko2", RynekConsts.Cutscenes.epizod2_okienko_talk_3);
		PlayOut(host, "click LucindaObject", RynekConsts.Cutscenes.epizod2_okienko_talk_1);
		PlayOut(host, "click okienko2", RynekConsts.Cutscenes.epizod2_okienko_talk_2);
	}

	// The coins, Ramon's pay for the sweet potatoes and each poster that Fernando buys in front of
	// the mayor's seat add 10 each: with the four posters Kretes has 60, which ends the money task.
	// The sweet potatoes and the posters come from other locations, as does the card task that
	// opens Fernando's talks: set in code.
	[Fact]
	public void TheCoinsRamonsPayAndFernandosPostersBringTheMoneyToSixtyWhichEndsTheMoneyTask() {
		GameHost host = MoneyTask();
		Piesos piesos = (Piesos)M.FindItem(AdventureItemType.Piesos);
		Assert.Equal(10, piesos.IlePiesos);
		PlayOut(host, "click RamonObject", RynekConsts.Cutscenes.epizod2_ramon_talk_3);
		PlayOut(host, "click RamonObject", RynekConsts.Cutscenes.epizod2_ramon_talk_4);
		Bring(host, AdventureItemType.Bataty);
		UseOn(host, "Bataty", "RamonObject", RynekConsts.Cutscenes.epizod2_ramon_useBataty_1);
		Assert.Equal(20, piesos.IlePiesos);
		M.Trigger(AdventureTrigger.Verb_E2_LegitymacjaTask_Start);
		M.SetLocation(Location.PrzedSiedzibaBurmistrza);
		PlayOut(host, "wait 1", PSBConsts.Cutscenes.epizod2_kretes_talk_1);
		PlayOut(host, "click StraznikObject", PSBConsts.Cutscenes.epizod2_straznik1_talk_1);
		PlayOut(host, "click FernandoObject", PSBConsts.Cutscenes.epizod2_fernando_talk_2);
		PlayOut(host, "click FernandoObject", PSBConsts.Cutscenes.epizod2_fernando_talk_4);
		PlayOut(host, "click FernandoObject", PSBConsts.Cutscenes.epizod2_fernando_talk_5);
		foreach (AdventureItemType plakat in new[] { AdventureItemType.Plakat, AdventureItemType.PlakatWysypisko, AdventureItemType.PlakatRynek, AdventureItemType.PlakatSerowy }) {
			Bring(host, plakat);
			UseOn(host, plakat.ToString(), "FernandoObject", PSBConsts.Cutscenes.epizod2_fernando_usePlakat_1);
		}
		Assert.Equal(60, piesos.IlePiesos);
		Assert.Equal(AdventureState.TaskFinished, State(AdventureItemType.E2_PieniadzeTask));
	}

	// Too little money before the money task is done.
	[Fact]
	public void SergioSellsTheCheeseForEnoughMoney() {
		GameHost host = MoneyTask();
		UseOn(host, "Piesos", "SergioObject", RynekConsts.Cutscenes.epizod2_sergio_usePesos_1);
		Assert.True(Carried(AdventureItemType.Piesos));
		M.Trigger(AdventureTrigger.Verb_E2_PieniadzeTask_Done);
		UseOn(host, "Piesos", "SergioObject", RynekConsts.Cutscenes.epizod2_sergio_usePesos_2);
		Assert.True(Carried(AdventureItemType.Ser));
		Assert.False(Carried(AdventureItemType.Piesos));
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.Ser));
		Assert.Contains("\nSer (", host.Execute("show"));
	}

	// The stall keepers' talks while Kretes earns the money and after the cheese; the sweet
	// potatoes come from the farm.
	[Fact]
	public void TheStallKeepersLaterTalksFollowTheCheese() {
		GameHost host = MoneyTask();
		PlayOut(host, "click SergioObject", RynekConsts.Cutscenes.epizod2_sergio_talk_4);
		PlayOut(host, "click BiancaObject", RynekConsts.Cutscenes.epizod2_bianca_talk_4);
		PlayOut(host, "click RamonObject", RynekConsts.Cutscenes.epizod2_ramon_talk_3);
		PlayOut(host, "click RamonObject", RynekConsts.Cutscenes.epizod2_ramon_talk_4);
		Bring(host, AdventureItemType.Bataty);
		UseOn(host, "Bataty", "RamonObject", RynekConsts.Cutscenes.epizod2_ramon_useBataty_1);
		Assert.Equal(AdventureState.TaskFinished, State(AdventureItemType.E2_FarmaTask));
		PlayOut(host, "click RamonObject", RynekConsts.Cutscenes.epizod2_ramon_talk_5);
		M.Trigger(AdventureTrigger.Verb_E2_PieniadzeTask_Done);
		UseOn(host, "Piesos", "SergioObject", RynekConsts.Cutscenes.epizod2_sergio_usePesos_2);
		PlayOut(host, "click SergioObject", RynekConsts.Cutscenes.epizod2_sergio_talk_5);
		PlayOut(host, "click BiancaObject", RynekConsts.Cutscenes.epizod2_bianca_talk_5);
	}

	// The later episode's start, set in code: the market's scene holds episode 2, and no file moves
	// a running game on into episode 3 or 5 (a new game of theirs starts elsewhere).
	static void Episode(AdventureTrigger start, Episode episode) {
		M.CurrentEpisode = episode;
		M.Trigger(start);
	}

	[Fact]
	public void InEpisodeThreeBiancaTellsOfTheSignAndTheSpray() {
		GameHost host = Free();
		Episode(AdventureTrigger.StartEpisode3, global::Episode.Episode3);
		PlayOut(host, "click szyld", RynekConsts.Cutscenes.epizod3_szyld_talk_1);
		Assert.True(M.TriggerEnabled(AdventureTrigger.Verb_E3_BinacaMowiSzyld));
		PlayOut(host, "click BiancaObject", RynekConsts.Cutscenes.epizod3_bianca_talk_6);
		Assert.True(M.TriggerEnabled(AdventureTrigger.Verb_E3_BinacaMowiOSprayu));
	}

	// Entered in episode 5 (started in code, as above): board 3's first reading counts one towards the
	// magnet task; read again it plays its later reading, which counts nothing. A first reading that
	// makes the sixth count (the others, found elsewhere, set in code) starts the magnet task.
	[Fact]
	public void InEpisodeFiveANoticeBoardsFirstReadingCountsOnceAndTheSixthStartsTheMagnetTask() {
		GameHost host = Free();
		Episode(AdventureTrigger.StartEpisode5, global::Episode.Episode5);
		M.SetLocation(Location.Rynek);
		host.Execute("wait 1");
		Done(host);
		E6_ZdemaskowacBurmistrzaTask task = (E6_ZdemaskowacBurmistrzaTask)M.FindItem(AdventureItemType.E6_ZdemaskowacBurmistrzaTask);
		PlayOut(host, "click obwieszczenie3", RynekConsts.Cutscenes.epizod5_obwieszczenieRynek_talk_1 + 2);
		Assert.Equal(1, task.TriggerKostium);
		PlayOut(host, "click obwieszczenie3", RynekConsts.Cutscenes.epizod5_obwieszczenieRynek_talk_2 + 2);
		Assert.Equal(1, task.TriggerKostium);
		task.TriggerKostium = E6_ZdemaskowacBurmistrzaTask.KostiumLimit - 1;
		PlayOut(host, "click obwieszczenie7", RynekConsts.Cutscenes.epizod5_obwieszczenieRynek_talk_1 + 6);
		Assert.Equal(AdventureState.TaskInProgress, State(AdventureItemType.E5_MagnesTask));
	}

	// Episode 2 has moved the three on (Sergio and Bianca after the cheese, Ramon with the money
	// task); episode 5's start still reaches them, and Sergio tells of the vault.
	[Fact]
	public void AfterTheCheeseEpisodeFiveStillBringsSergiosTalkOfTheVault() {
		GameHost host = WithCheese();
		Episode(AdventureTrigger.StartEpisode5, global::Episode.Episode5);
		PlayOut(host, "click RamonObject", RynekConsts.Cutscenes.epizod5_ramon_talk_6);
		PlayOut(host, "click BiancaObject", RynekConsts.Cutscenes.epizod5_bianca_talk_7);
		M.Trigger(AdventureTrigger.Verb_E6_XavierTask_Start);
		PlayOut(host, "click SergioObject", RynekConsts.Cutscenes.epizod5_sergio_talk_7);
		Assert.True(M.IsLocationAvailable(Location.Sklepienie));
	}

	// Xavier's photo (in the magnifier) and the vault's rope are found elsewhere: set in code.
	[Fact]
	public void InEpisodeFiveSergioTellsOfTheVaultThenAllThreeOfTheLakeBed() {
		GameHost host = Free();
		Episode(AdventureTrigger.StartEpisode5, global::Episode.Episode5);
		PlayOut(host, "click SergioObject", RynekConsts.Cutscenes.epizod5_sergio_talk_6);
		PlayOut(host, "click RamonObject", RynekConsts.Cutscenes.epizod5_ramon_talk_6);
		PlayOut(host, "click BiancaObject", RynekConsts.Cutscenes.epizod5_bianca_talk_7);
		M.Trigger(AdventureTrigger.Verb_E6_XavierTask_Start);
		PlayOut(host, "click SergioObject", RynekConsts.Cutscenes.epizod5_sergio_talk_7);
		Assert.True(M.IsLocationAvailable(Location.Sklepienie));
		M.Trigger(AdventureTrigger.Verb_SklepienieLinaFirst);
		PlayOut(host, "click BiancaObject", RynekConsts.Cutscenes.epizod5_kretes_talk_4);
		Assert.True(M.IsLocationAvailable(Location.DnoJeziora));
		PlayOut(host, "click SergioObject", RynekConsts.Cutscenes.epizod5_sergio_talk_6);
	}
}
