using UnityEngine;
using Xunit;
using static HostRun;

// The farm (Farma), which runs on the plain location script (no script of its own came, so none of
// its cutscenes but the doors exist), through the host: the start, Santiago's dozing by his
// states, an item given to him, his mute flag through a save.
public class FarmaTests {
	static AdventureManager M { get { return AdventureManager.Instance; } }
	static SantiagoFarma Santiago { get { return M.GetAdventureObject<SantiagoFarma>(AdventureItemType.Santiago); } }

	[Fact]
	public void TheFarmStartsWithNoOpeningAndKretesWalksOnHisPathWhereThePlayerClicks() {
		GameHost host = HostRun.Start("Farma");
		host.Execute("wait 1");
		Assert.False(M.CutsceneScript.IsPlaying);
		Assert.Equal(AdventureItemType.Kretes, M.CurrentHero.Item);
		Assert.Same(M.CurrentScene.Walkers[FarmaConsts.Paths.Srodek_1], M.CurrentHero.CurrentWalker);
		Assert.Equal("no object WalkSurface0\n", host.Execute("click WalkSurface0"));
		Vector3 start = Kretes();
		host.Execute("click WalkSurface" + FarmaConsts.Paths.Srodek_1);
		host.Execute("wait 2");
		Assert.True(Kretes().x > start.x + 1f, Kretes().ToString());
	}

	// He starts asleep, wakes (budzi_sie), stays awake, falls asleep (zasypia) and sleeps again.
	[Fact]
	public void SantiagoSleepsWakesAndFallsAsleepAgainByHisStates() {
		GameHost host = HostRun.Start("Farma");
		host.Execute("wait 1");
		Assert.Equal(AdventureState.NPCSpawned, Santiago.CurrentState);
		Assert.True(Santiago.SantiagoSpi);
		Assert.False(Santiago.ShouldBlockerWait);
		host.Execute("wait 9.5");
		Assert.True(Santiago.SantiagoBudziSie);
		Assert.True(Santiago.SantiagoBudziSieLubZasypia);
		Assert.True(Santiago.ShouldBlockerWait);
		host.Execute("wait 1.5");
		Assert.True(Santiago.SantiagoNieSpi);
		host.Execute("wait 4.5");
		Assert.True(Santiago.SantiagoZasypia);
		host.Execute("wait 1.5");
		Assert.True(Santiago.SantiagoSpi);
	}

	[Fact]
	public void ALockedSantiagoKeepsHisStateUntilUnlocked() {
		GameHost host = HostRun.Start("Farma");
		host.Execute("wait 1");
		Santiago.SetSantiagoLock(true);
		host.Execute("wait 20");
		Assert.True(Santiago.SantiagoSpi);
		Santiago.SetSantiagoLock(false);
		host.Execute("wait 10");
		Assert.True(Santiago.SantiagoBudziSieLubZasypia || Santiago.SantiagoNieSpi);
	}

	[Fact]
	public void AnItemGivenToSantiagoGetsTheNoCanDo() {
		GameHost host = HostRun.Start("Farma");
		host.Execute("wait 1");
		M.AddItemUI(AdventureItemType.Bataty);
		host.Execute("wait 1");
		host.Execute("click Bataty");
		host.Execute("click SantiagoObject");
		Assert.True(M.CutsceneScript.IsCutscenePlaying(GlobalCutscenes.KretesNoCanDo));
		Assert.Equal(AdventureState.NPCSpawned, Santiago.CurrentState);
	}

	// The mute flag (a cutscene's MuteSantiago) is saved; a load gives it back, a plain entry clears it.
	[Fact]
	public void ASaveKeepsSantiagoMutedAndANewEntryUnmutesHim() {
		GameHost host = HostRun.Start("Farma");
		host.Execute("wait 1");
		new CutsceneCommand(CutsceneCommandType.MuteSantiago, true).Execute();
		M.Trigger(AdventureTrigger.Verb_SantiagoTalk1);
		M.QuickSave();
		host.Execute("wait 1");
		Santiago.SantiagoBeh.Mute = false;
		M.Trigger(AdventureTrigger.Verb_E2_ZdobylemZalaczniki);
		Assert.True(M.QuickLoad());
		host.Execute("wait 2");
		Assert.Equal("Farma", Application.loadedLevelName);
		Assert.Equal(AdventureState.NPCTalk1Finished, Santiago.CurrentState);
		Assert.True(Santiago.SantiagoBeh.Mute);
		Assert.True(Santiago.SantiagoSpi);
		M.SetLocation(Location.Farma);
		host.Execute("wait 1");
		Assert.False(Santiago.SantiagoBeh.Mute);
	}
}
