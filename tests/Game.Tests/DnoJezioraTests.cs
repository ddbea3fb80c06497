using System;
using UnityEngine;
using Xunit;
using static HostRun;

// The lake bed (DnoJeziora) through the host: the entry, the sack of seeds taken and sown on the
// lawn, the mower's talk, the magnet got in and taken, the statue, its hand and its plaque, the
// way in from the vault and back by the map, saving. The lever's no-can-do and a save and load of
// the lever are in AdventureCoreTests.
public class DnoJezioraTests : IDisposable {
	readonly bool showSubtitles = GameConfig.ShowSubtitles;
	public void Dispose() { GameConfig.ShowSubtitles = showSubtitles; }

	static AdventureManager M { get { return AdventureManager.Instance; } }

	// The entry has played.
	static GameHost Free() {
		GameHost host = HostRun.Start("DnoJeziora");
		host.Execute("wait 15");
		Assert.False(M.CutsceneScript.IsPlaying);
		return host;
	}

	// The statue's three talks, the last of which moves its hand the first time.
	static void MoveTheHand(GameHost host) {
		PlayOut(host, "click Pomnik0", DnoJezioraConsts.Cutscenes.epizod5_pomnik_talk_1);
		PlayOut(host, "click Pomnik1", DnoJezioraConsts.Cutscenes.epizod5_pomnik_talk_2);
		PlayOut(host, "click Pomnik1", DnoJezioraConsts.Cutscenes.epizod5_pomnik_reka_talk_1);
		Assert.Equal(AdventureState.ItemState3, State(AdventureItemType.DJPomnik));
	}

	static GameHost WithSack() {
		GameHost host = Free();
		Play(host, "click WorekZNasionami", DnoJezioraConsts.Cutscenes.epizod5_worekznasionami_take, 15);
		return host;
	}

	[Fact]
	public void KretesWalksInThenGoesWhereThePlayerClicks() {
		GameHost host = HostRun.Start("DnoJeziora");
		host.Execute("wait 1");
		Assert.True(Playing(DnoJezioraConsts.Cutscenes.epizod5_kretes_enter_1));
		Assert.True(M.IsMapVisible);
		host.Execute("wait 14");
		Assert.False(M.CutsceneScript.IsPlaying);
		Vector3 start = Kretes();
		host.Execute("click WalkSurface0");
		host.Execute("wait 1");
		Assert.NotEqual(start, Kretes());
	}

	[Fact]
	public void TheTakenSackLeavesTheSceneForTheBar() {
		GameHost host = WithSack();
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.DJWorekZNasionami));
		Assert.False(Collider(DnoJezioraConsts.Colliders.WorekZNasionami).gameObject.activeInHierarchy);
		Assert.True(M.ContainsItemUI(AdventureItemType.DJWorekZNasionami));
		Assert.Contains("\nDJWorekZNasionami (", host.Execute("show"));
	}

	[Fact]
	public void TheSackIsSownOnTheLawnAndNotGivenToTheMower() {
		GameHost host = WithSack();
		host.Execute("click pod_DJWorekZNasionami");
		host.Execute("click KosiarzObject");
		Assert.True(Playing(GlobalCutscenes.KretesNoCanDo));
		host.Execute("wait 5");
		host.Execute("click pod_DJWorekZNasionami");
		Play(host, "click Trawnik", DnoJezioraConsts.Cutscenes.epizod5_trawa_talk_1, 30);
		Assert.True(M.ContainsItemUI(AdventureItemType.DJWorekZNasionami));
	}

	[Fact]
	public void TalkingToTheMowerPlaysBothVoicesWithSubtitles() {
		GameConfig.ShowSubtitles = true;
		GameHost host = Free();
		host.Execute("click KosiarzObject");
		Assert.True(Playing(DnoJezioraConsts.Cutscenes.epizod5_kosiarz_talk_1));
		string shown = "";
		for (int i = 0; i < 400 && Playing(DnoJezioraConsts.Cutscenes.epizod5_kosiarz_talk_1); i++) {
			host.Execute("wait 0.1");
			shown += host.Execute("show");
		}
		Assert.Contains("[DnoZbiornika.kr_dz043]", shown);
		Assert.Contains("[DnoZbiornika.og_dz044]", shown);
		Assert.False(M.CutsceneScript.IsPlaying);
	}

	// Until the magnet task runs Kretes only looks at the magnet; with it running he gets the
	// magnet in from the sluice and then takes it, which ends the task.
	[Fact]
	public void TheMagnetIsGotInAndTakenOnlyWithItsTaskRunning() {
		GameHost host = Free();
		Play(host, "click Magnes", DnoJezioraConsts.Cutscenes.epizod5_magnes_talk_1, 15);
		Assert.Equal(AdventureState.ItemState1, State(AdventureItemType.DJMagnes));
		Assert.Equal(AdventureState.ItemNotSpawnedYet, State(AdventureItemType.E5_MagnesTask));
		Play(host, "click Magnes", DnoJezioraConsts.Cutscenes.epizod5_magnes_talk_2, 15);
		Assert.Equal(AdventureState.ItemState1, State(AdventureItemType.DJMagnes));
		M.Trigger(AdventureTrigger.Verb_E5_MagnesTask_Start);
		Play(host, "click Magnes", DnoJezioraConsts.Cutscenes.epizod5_magnes_talk_3, 15);
		Assert.Equal(AdventureState.MagnesIn1, State(AdventureItemType.DJMagnes));
		Play(host, "click Magnes", DnoJezioraConsts.Cutscenes.epizod5_magnes_take, 25);
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.DJMagnes));
		Assert.Equal(AdventureState.TaskFinished, State(AdventureItemType.E5_MagnesTask));
		Assert.True(M.ContainsItemUI(AdventureItemType.DJMagnes));
		Assert.False(Collider(DnoJezioraConsts.Colliders.Magnes).gameObject.activeInHierarchy);
	}

	static void Travel(GameHost host, string place, string scene) {
		host.Execute("click MapButton");
		for (int i = 0; i < 100 && UnityEngine.Object.FindObjectOfType(typeof(MapUI)) == null; i++) host.Execute("wait 0.1");
		host.Execute("wait 3");
		host.Execute("click " + place);
		for (int i = 0; i < 100 && Application.loadedLevelName != scene; i++) host.Execute("wait 0.1");
		Assert.Equal(scene, Application.loadedLevelName);
		host.Execute("wait 1");
	}

	// Xavier in the vault tells of the lake bed, which opens it on the map; the first entry has
	// Kretes say the lake's first line, the map takes him back to the vault and in again.
	[Fact]
	public void TheLakeIsReachedFromTheVaultAndLeftBackToIt() {
		GameHost host = SklepienieTests.LakeBedKnown();
		Travel(host, "btn_dnojeziora", "DnoJeziora");
		Assert.True(Playing(DnoJezioraConsts.Cutscenes.epizod5_kretes_enter_1));
		Done(host);
		Travel(host, "btn_sklepienie", "Sklepienie");
		Assert.Equal(Location.DnoJeziora, M.PrevLocation);
		Done(host);
		Travel(host, "btn_dnojeziora", "DnoJeziora");
		Assert.True(Playing(DnoJezioraConsts.Cutscenes.epizod5_kretes_enter_2));
	}

	// After the hand's first move each talk moves it on: each thing in it is named, then found
	// dull, then the hand's own lines come; the 20th and 50th moves are told to the player.
	[Fact]
	public void TheStatuesHandShowsItsThingsInTurn() {
		GameHost host = Free();
		MoveTheHand(host);
		for (int i = 0; i < 16; i++)
			PlayOut(host, "click Pomnik1", DnoJezioraConsts.Cutscenes.epizod5_pomnik_bagietka_talk_1 + i % 8 * 2 + i / 8);
		PlayOut(host, "click Pomnik0", DnoJezioraConsts.Cutscenes.epizod5_pomnik_reka_talk_2);
		PlayOut(host, "click Pomnik0", DnoJezioraConsts.Cutscenes.epizod5_pomnik_reka_talk_3);
		PlayOut(host, "click Pomnik0", DnoJezioraConsts.Cutscenes.epizod5_pomnik_reka_talk_4);
		PlayOut(host, "click Pomnik0", DnoJezioraConsts.Cutscenes.epizod5_pomnik_reka_20_talk);
		for (int i = 21; i < 50; i++) {
			host.Execute("click Pomnik1");
			Assert.False(Playing(DnoJezioraConsts.Cutscenes.epizod5_pomnik_reka_50_talk));
			Done(host);
		}
		PlayOut(host, "click Pomnik1", DnoJezioraConsts.Cutscenes.epizod5_pomnik_reka_50_talk);
	}

	// The magnet's first look saves at its end, after the sack was taken.
	[Fact]
	public void LoadingTheSaveGivesBackTheTakenSackAndTheLookedAtMagnet() {
		GameHost host = WithSack();
		Play(host, "click Magnes", DnoJezioraConsts.Cutscenes.epizod5_magnes_talk_1, 15);
		M.RemoveItemUI(AdventureItemType.DJWorekZNasionami);
		Assert.True(M.QuickLoad());
		host.Execute("wait 2");
		Assert.Equal("DnoJeziora", Application.loadedLevelName);
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.DJWorekZNasionami));
		Assert.Equal(AdventureState.ItemState1, State(AdventureItemType.DJMagnes));
		Assert.True(M.ContainsItemUI(AdventureItemType.DJWorekZNasionami));
		Assert.False(Collider(DnoJezioraConsts.Colliders.WorekZNasionami).gameObject.activeSelf);
		host.Execute("click InventoryButton");
		host.Execute("wait 2");
		Assert.Contains("\nDJWorekZNasionami (", host.Execute("show"));
		Play(host, "click Magnes", DnoJezioraConsts.Cutscenes.epizod5_magnes_talk_2, 15);
	}

	// The plaque is only read after the statue's three talks and with the statue task running;
	// reading it ends the task, then Kretes asks the mower about it.
	[Fact]
	public void ThePlaqueIsReadAfterTheStatuesTalksAndOnlyWithItsTask() {
		GameHost host = Free();
		PlayOut(host, "click PomnikTablica0", DnoJezioraConsts.Cutscenes.epizod5_pomnik_tablica_talk_1);
		MoveTheHand(host);
		PlayOut(host, "click Pomnik0", DnoJezioraConsts.Cutscenes.epizod5_pomnik_bagietka_talk_1);
		PlayOut(host, "click PomnikTablica1", DnoJezioraConsts.Cutscenes.epizod5_pomnik_tablica_talk_5);
		M.Trigger(AdventureTrigger.Verb_E5_PomnikTask_Start);
		PlayOut(host, "click PomnikTablica1", DnoJezioraConsts.Cutscenes.epizod5_pomnik_tablica_talk_2);
		Assert.Equal(AdventureState.TaskFinished, State(AdventureItemType.E5_PomnikTask));
		PlayOut(host, "click PomnikTablica2", DnoJezioraConsts.Cutscenes.epizod5_pomnik_tablica_talk_3);
		Assert.True(M.TriggerEnabled(AdventureTrigger.Verb_DJPomnikTablica_Talk2));
		PlayOut(host, "click PomnikTablica2", DnoJezioraConsts.Cutscenes.epizod5_pomnik_tablica_talk_4);
	}
}
