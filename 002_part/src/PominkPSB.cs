using UnityEngine;

/// <summary>
/// The statue in front of the mayor's seat (the item's own class is not here; written from the
/// scene's cutscenes). In episode 5 Kretes pulls its lever (epizod5_statula_talk_1): the statue
/// moves aside and opens the secret passage (Verb_PSB_Przejscie_Active, see TajneWejsciePSB).
/// </summary>
[AdventureItem(AdventureItemType.PominkPSB)]
public class PominkPSB : AdventureItem
{
	public PominkPSB()
		: base(Location.PrzedSiedzibaBurmistrza, AdventureItemType.PominkPSB, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public PominkPSB(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode5, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_PSB_Przejscie_Active, AdventureState.ItemUsed)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Pociagnij(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod5_statula_talk_1);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[PSBConsts.Colliders.PomnikDzwgnia]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
