/// <summary>
/// Kretes's first arrival in room 2 of the resistance's hideout, through door 0 (RODrzwi):
/// pom2_enter_talk_1, which ends in Verb_RO2Pom_FirstEnterDone.
/// </summary>
[AdventureItem(AdventureItemType.ROEnter2Pom)]
public class ROEnter2Pom : AdventureItem
{
	public ROEnter2Pom()
		: base(Location.RuchOporu, AdventureItemType.ROEnter2Pom, ObjectType.Item, AdventureItemFlags.Default)
	{
	}

	public ROEnter2Pom(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode3, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_RO2Pom_FirstEnterDone, AdventureState.ItemUsed)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}
}
