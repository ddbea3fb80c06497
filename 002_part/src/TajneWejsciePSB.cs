using UnityEngine;

/// <summary>
/// The secret passage under the statue in front of the mayor's seat (the item's own class is not
/// here; written from the scene's cutscenes). Open once the statue has moved
/// (Verb_PSB_Przejscie_Active), it takes Kretes down into the mayor's seat (epizod5_SB_Exit).
/// </summary>
[AdventureItem(AdventureItemType.TajneWejsciePSB)]
public class TajneWejsciePSB : AdventureItem
{
	public TajneWejsciePSB()
		: base(Location.PrzedSiedzibaBurmistrza, AdventureItemType.TajneWejsciePSB, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public TajneWejsciePSB(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_PSB_Przejscie_Active, AdventureState.ItemSpawned)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Wejdz(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod5_SB_Exit);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[PSBConsts.Colliders.PomnikPrzejscie]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
