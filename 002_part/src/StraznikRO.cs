using UnityEngine;

/// <summary>
/// The guard in room 2 of the resistance's hideout in episode 5 (the item's own class is not here;
/// written from the scene's cutscenes). Kretes going into room 2 by door 0 or door 3 (RODrzwi) is
/// sent back by him (epizod5_door1PomStraznik_talk_1, epizod5_door3PomStraznik_talk_1), which ends
/// in Verb_ROStraznikNoticed.
/// </summary>
[AdventureItem(AdventureItemType.StraznikRO)]
public class StraznikRO : StraznikBase
{
	public StraznikRO()
		: base(Location.RuchOporu, AdventureItemType.StraznikRO)
	{
	}

	public StraznikRO(GameBinaryReader reader)
		: base(reader)
	{
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
	}

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode5, AdventureState.NPCSpawned)]
	[Trigger(AdventureState.NPCSpawned, AdventureTrigger.Verb_ROStraznikNoticed, AdventureState.RO_StraznikNoticed)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location == ItemLocation && CurrentState != AdventureState.ItemNotSpawnedYet)
			InitNPC(RuchOporuConsts.Objects.Straznik, RuchOporuConsts.Objects.straznikStart, 0);
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
