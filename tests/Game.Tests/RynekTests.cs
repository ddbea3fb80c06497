using System;
using UnityEngine;
using Xunit;
using static HostRun;

// The market (Rynek) through the host: the first visit's intro, the doors between its two paths,
// the onion that lies there and goes to Bianca for a beet, the talks at Lucinda's window, saving.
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
	public void TheOnionGoesToBiancaForABeetAndNotThroughADoor() {
		GameHost host = WithOnion();
		host.Execute("click pod_Cebula");
		host.Execute("click drzwi2");
		Assert.True(Playing(GlobalCutscenes.KretesNoCanDo));
		host.Execute("wait 5");
		Assert.True(OnPath(RynekConsts.Path.Sciezka2));
		Play(host, "click drzwi2", RynekConsts.Cutscenes.drzwi_2, 15);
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
}
