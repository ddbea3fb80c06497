/*
 * Drives the adventure core end to end: each test starts a location through HostRun.Start,
 * advances game time and clicks objects by name with host.Execute, then reads
 * AdventureManager.Instance for the playing cutscene, the hero's position, item states, triggers
 * and carried items. The helpers all go through the manager's current scene and hero, so they only
 * work after a location has been started. The last two tests round-trip slot saves, which are kept
 * as base64 strings in PlayerPrefs, including saves altered byte by byte before loading.
 */
using System;
using UnityEngine;
using Xunit;

// The adventure core (AdventureManager and the adventure objects) played through host-built locations.
public class AdventureCoreTests {
	/// <summary>
	/// Read anew on every access rather than cached, so the helpers always use whatever
	/// AdventureManager.Instance is at the moment of the call.
	/// </summary>
	static AdventureManager Manager { get { return AdventureManager.Instance; } }

	/// <summary>
	/// Gives the id of the running cutscene, or -1 when none runs; the tests compare with -1 to
	/// mean that control is back with the player.
	/// </summary>
	static int Playing() {
		CutsceneManager cutscenes = Manager.CutsceneScript;
		return cutscenes.PlayingCutscene != null ? cutscenes.PlayingCutscene.CutsceneId : -1;
	}

	static Vector3 HeroAt() { return Manager.CurrentHero.NPCObject.transform.position; }
	static Vector3 SceneObjectAt(int index) { return Manager.CurrentScene.SceneObjects[index].transform.position; }
	/// <summary>
	/// Looks the item up through the manager each time, so it reflects state changes made by
	/// clicks, saves and loads in between.
	/// </summary>
	static AdventureState StateOf(AdventureItemType item) { return Manager.FindItem(item).CurrentState; }

	// The cellar after its opening, with Reksio standing where the opening left him.
	static GameHost CellarAfterOpening() {
		GameHost host = HostRun.Start("PiwnicaKretesa1");
		// This is the same wait after which the first test finds no cutscene playing, so clicks
		// that follow reach the scene and not the opening.
		host.Execute("wait 20");
		return host;
	}

	/// <summary>
	/// Right after Start the opening is already playing and the map is unavailable; after the wait,
	/// control returns with the first tutorial trigger on and slot 0 occupied.
	/// </summary>
	[Fact]
	public void CellarStartsThroughTheManagerAndPlaysItsOpening() {
		GameHost host = HostRun.Start("PiwnicaKretesa1");
		Assert.Equal(ManagerState.Playing, Manager.CurrentState);
		Assert.Equal(Location.PiwnicaKretesa1, Manager.CurrentLocation);
		Assert.IsType<PiwnicaKretesa1>(Manager.CurrentScene);
		Assert.Equal(AdventureItemType.Reksio, Manager.CurrentHero.Item);
		Assert.Equal(Piwnica1Consts.Cutscenes.enter, Playing());
		Assert.False(Manager.IsMapAvailable);

		host.Execute("wait 20");
		Assert.Equal(-1, Playing());
		Assert.True(Manager.TriggerEnabled(AdventureTrigger.Verb_Tutorial1));
		// xUnit rounds both values to one decimal before comparing, so 3.04 and 2.96 both count as
		// 3.0, but 3.06 becomes 3.1 and fails.
		Assert.Equal(SceneObjectAt(Piwnica1Consts.Objects.reksioEnter1).x, HeroAt().x, 1);
		Assert.True(Manager.IsSlotOccupied(0));
	}

	[Fact]
	public void ClickingTheHookSendsReksioToLookAtIt() {
		GameHost host = CellarAfterOpening();
		// The cutscene starts within the click itself, so Playing is checked before any wait.
		host.Execute("click Haczyk");
		Assert.Equal(Piwnica1Consts.Cutscenes.haczykMove, Playing());
		host.Execute("wait 5");
		Assert.Equal(SceneObjectAt(Piwnica1Consts.Objects.kariatydaUse).x, HeroAt().x, 1);
	}

	[Fact]
	public void TakingTheGrainCarriesItAndTakesItOffTheScene() {
		GameHost host = HostRun.Start("PiwnicaKretesa2");
		host.Execute("wait 60");
		// The reference is taken before the click, so that activeSelf can later be read on the
		// same object after it has been taken off the scene.
		GameObject grain = GameObject.Find("ziarno");
		host.Execute("click ziarno");
		Assert.Equal(Piwnica2Consts.Cutscenes.ziarno_take, Playing());
		host.Execute("wait 15");
		Assert.Equal(AdventureState.ItemTaken, StateOf(AdventureItemType.ZiarnoPiwnica2));
		Assert.True(Manager.ContainsItemUI(AdventureItemType.ZiarnoPiwnica2));
		Assert.False(grain.activeSelf);
	}

	[Fact]
	public void TheFirstWalkFiresTheTutorialTriggerAndTheHookThenSaysDontTouch() {
		GameHost host = CellarAfterOpening();
		// Before any walk the hook is not spawned; the walk on WalkSurface0 is what fires
		// Verb_Tutorial2 and moves the hook to ItemState1.
		Assert.Equal(AdventureState.ItemNotSpawnedYet, StateOf(AdventureItemType.HaczykPiwnica1));
		host.Execute("click WalkSurface0");
		host.Execute("wait 15");
		Assert.True(Manager.TriggerEnabled(AdventureTrigger.Verb_Tutorial2));
		Assert.Equal(AdventureState.ItemState1, StateOf(AdventureItemType.HaczykPiwnica1));
		host.Execute("click Haczyk");
		// This is the same click as in ClickingTheHookSendsReksioToLookAtIt, but with the hook in
		// ItemState1 it plays dont_touch instead of haczykMove.
		Assert.Equal(Piwnica1Consts.Cutscenes.dont_touch, Playing());
	}

	[Fact]
	public void UsingACarriedItemOnTheLeverGivesTheNoCanDo() {
		GameHost host = HostRun.Start("DnoJeziora");
		host.Execute("wait 15");
		// Bataty is put into the inventory directly rather than picked up in the scene, and one
		// second passes before its button is clicked.
		Manager.AddItemUI(AdventureItemType.Bataty);
		host.Execute("wait 1");
		host.Execute("click Bataty");
		// Clicking the carried item and then the lever uses one on the other; the lever answers
		// with the global KretesNoCanDo cutscene and stays ItemSpawned.
		host.Execute("click Wajcha");
		Assert.Equal(GlobalCutscenes.KretesNoCanDo, Playing());
		Assert.Equal(AdventureState.ItemSpawned, StateOf(AdventureItemType.DJWajcha));
	}

	[Fact]
	public void ADoorLeadsKretesOutOfItsPairedDoor() {
		GameHost host = HostRun.Start("Farma");
		host.Execute("wait 1");
		// The destination is found by indexing Doors with DoorId, so DoorId doubles as an index
		// into the same list; here door 0 pairs with door 19.
		DoorDescription door = Manager.CurrentScene.Doors[0];
		Assert.Equal(19, door.DoorId);
		host.Execute("click door_0");
		Assert.Equal(door.CutsceneId, Playing());
		host.Execute("wait 15");
		Assert.Equal(-1, Playing());
		Vector3 outside = Manager.CurrentScene.Doors[door.DoorId].WalkPoints[0].transform.position;
		// The hero must end within 0.1 of the paired door's first walk point; the hero's position
		// is passed as the failure message.
		Assert.True(Vector3.Distance(outside, HeroAt()) < 0.1f, HeroAt().ToString());
	}

	[Fact]
	public void ALoadedGameGivesBackTheSavedItemsTriggersAndLocation() {
		GameHost host = HostRun.Start("DnoJeziora");
		host.Execute("wait 15");
		host.Execute("click Wajcha");
		host.Execute("wait 6");
		Assert.Equal(AdventureState.ItemUsed, StateOf(AdventureItemType.DJWajcha));
		Manager.AddItemUI(AdventureItemType.Bataty);
		Manager.Trigger(AdventureTrigger.Verb_WysypiskoReksioFirstEnter);
		// Slot 1 now holds the used lever, Bataty carried, Verb_WysypiskoReksioFirstEnter on and
		// the location DnoJeziora.
		Manager.SaveGame(1);

		// Every saved part is changed afterwards, so that the load has to restore each of them:
		// Bataty is removed, another trigger is set, and the location moves to Farma, where Reksio
		// reads ItemState3.
		Manager.RemoveItemUI(AdventureItemType.Bataty);
		Manager.Trigger(AdventureTrigger.Verb_E5_PomnikTask_Done);
		Manager.SetLocation(Location.Farma);
		host.Execute("wait 1");
		Assert.Equal("Farma", Application.loadedLevelName);
		Assert.Equal(AdventureState.ItemState3, StateOf(AdventureItemType.Reksio));

		// After the load, Verb_E5_PomnikTask_Done, which was set only after the save, must be off
		// again, and Reksio must be back in ItemState1.
		Assert.True(Manager.LoadGame(1));
		host.Execute("wait 1");
		Assert.Equal("DnoJeziora", Application.loadedLevelName);
		Assert.Equal(ManagerState.Playing, Manager.CurrentState);
		Assert.Equal(Location.DnoJeziora, Manager.CurrentLocation);
		Assert.Equal(AdventureState.ItemUsed, StateOf(AdventureItemType.DJWajcha));
		Assert.Equal(AdventureState.ItemState1, StateOf(AdventureItemType.Reksio));
		Assert.True(Manager.TriggerEnabled(AdventureTrigger.Verb_WysypiskoReksioFirstEnter));
		Assert.False(Manager.TriggerEnabled(AdventureTrigger.Verb_E5_PomnikTask_Done));
		Assert.True(Manager.ContainsItemUI(AdventureItemType.Bataty));
		// The restored lever state also drives behaviour: with the lever already used, a click
		// plays epizod5_wajcha_use_2.
		host.Execute("click Wajcha");
		Assert.Equal(DnoJezioraConsts.Cutscenes.epizod5_wajcha_use_2, Playing());
	}

	[Fact]
	public void ASaveOfAnotherVersionOrADamagedOneIsRefusedAndTheGameGoesOn() {
		GameHost host = HostRun.Start("DnoJeziora");
		host.Execute("wait 15");
		// Slot 5 is never written here, so both the check and the load of that slot must fail.
		Assert.False(Manager.IsSlotOccupied(5));
		Assert.False(Manager.LoadGame(5));
		Manager.SaveGame(1);
		string key = Manager.GetSaveGamePathName(1);
		byte[] saved = Convert.FromBase64String(PlayerPrefs.GetString(key));
		// The trigger is set after the save and serves as a marker: while it stays on, no load has
		// taken effect.
		Manager.Trigger(AdventureTrigger.Verb_SantiagoTalk1);

		// The copy is altered while saved keeps the original bytes, which are written back at the
		// end.
		byte[] otherVersion = (byte[])saved.Clone();
		// The leading bytes are overwritten with GameVersion + 1 in BitConverter's layout and the
		// rest is left as saved, so only the version differs.
		BitConverter.GetBytes(AdventureManager.GameVersion + 1).CopyTo(otherVersion, 0);
		PlayerPrefs.SetString(key, Convert.ToBase64String(otherVersion));
		Assert.False(Manager.LoadGame(1));

		// The second damaged form is the original save with its last three bytes cut off.
		PlayerPrefs.SetString(key, Convert.ToBase64String(saved, 0, saved.Length - 3));
		Assert.False(Manager.LoadGame(1));

		// After both refusals the level, manager state and marker trigger are unchanged, so a
		// failed load leaves the running game as it was.
		host.Execute("wait 1");
		Assert.Equal("DnoJeziora", Application.loadedLevelName);
		Assert.Equal(ManagerState.Playing, Manager.CurrentState);
		Assert.True(Manager.TriggerEnabled(AdventureTrigger.Verb_SantiagoTalk1));
		PlayerPrefs.SetString(key, Convert.ToBase64String(saved));
		Assert.True(Manager.LoadGame(1));
		// With the original bytes back the load succeeds, and the marker goes off because it was
		// not set when the save was made.
		Assert.False(Manager.TriggerEnabled(AdventureTrigger.Verb_SantiagoTalk1));
	}
}
