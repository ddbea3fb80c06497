/// <summary>
/// Kretes's arrivals in room 5 of the resistance's hideout. The first, by the stairs (door 6,
/// RODrzwi), meets Alfredo and Fernando (epizod2_alfredofernando_talk_1, Verb_RO5Pom_FirstEnterDone);
/// the second, by the stairs (schody5pom_enter_talk_1) or the lift of room 1 (winda5pom_enter_talk_1),
/// ends in Verb_RO5Pom_SecondEnterDone; the third by the lift (winda5pom_enter_talk_2) in
/// Verb_RO5Pom_ThirdEnterDone.
/// </summary>
[AdventureItem(AdventureItemType.ROEnter5Pom)]
public class ROEnter5Pom : AdventureItem
{
	public ROEnter5Pom()
		: base(Location.RuchOporu, AdventureItemType.ROEnter5Pom, ObjectType.Item, AdventureItemFlags.Default)
	{
	}

	public ROEnter5Pom(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode3, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_RO5Pom_FirstEnterDone, AdventureState.RO5Pom_FirstEnterDone)]
	[Trigger(AdventureState.RO5Pom_FirstEnterDone, AdventureTrigger.Verb_RO5Pom_SecondEnterDone, AdventureState.RO5Pom_SecondEnterDone)]
	[Trigger(AdventureState.RO5Pom_SecondEnterDone, AdventureTrigger.Verb_RO5Pom_ThirdEnterDone, AdventureState.RO5Pom_ThirdEnterDone)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}
}
