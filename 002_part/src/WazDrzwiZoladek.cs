/// <summary>
/// The stomach's door, among the movable tentacles: open once the last of them is open
/// (Verb_MackiGotowe; the hint that follows points at it). DrzwiZoladekPrzejdz closes the tentacles
/// behind Reksio, starts the acid and takes him into the acid chamber, where it fires
/// Verb_MackaSrodek_1_Use. See WazDrzwi.
/// </summary>
[AdventureItem(AdventureItemType.WazDrzwiZoladek)]
public class WazDrzwiZoladek : WazDrzwi
{
	public WazDrzwiZoladek()
		: base(AdventureItemType.WazDrzwiZoladek, WWConsts.Colliders.WazDrzwiZoladek, WWConsts.Cutscenes.DrzwiZoladekPrzejdz, AdventureState.DoorOpened)
	{
	}

	public WazDrzwiZoladek(GameBinaryReader reader)
		: base(reader, WWConsts.Colliders.WazDrzwiZoladek, WWConsts.Cutscenes.DrzwiZoladekPrzejdz, AdventureState.DoorOpened)
	{
	}

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode4, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_MackiGotowe, AdventureState.DoorOpened)]
	[Trigger(AdventureState.DoorOpened, AdventureTrigger.Verb_MackaSrodek_1_Use, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args) {}
}
