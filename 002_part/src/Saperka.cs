using UnityEngine;

/// <summary>
/// The small shovel in the prison yard (the item's own class is not here; written from the
/// scene's cutscenes). It lies there once Kretes has met the resistance
/// (Verb_E3_SpotkacRuchuOporuTask_Done); taking it (SaperkaTake fires Verb_SaperkaUse) puts it on
/// the inventory bar.
/// </summary>
[AdventureItem(AdventureItemType.Saperka)]
public class Saperka : AdventureItem
{
	// The bar button's frame (the art's numbering is not here).
	public Saperka()
		: base(Location.Wiezienie, AdventureItemType.Saperka, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
	}

	public Saperka(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E3_SpotkacRuchuOporuTask_Done, AdventureState.ItemSpawned)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_SaperkaUse, AdventureState.ItemTaken)]
	public void Wzieta(StateEventArgs args)
	{
		SetActive(false);
		DetachObject();
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WiezienieConsts.Cutscenes.SaperkaTake);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ObserverCollider saperka = ManagerScript.CurrentScene.Colliders[WiezienieConsts.Colliders.Saperka];
		if (CurrentState != AdventureState.ItemSpawned)
		{
			saperka.gameObject.SetActiveRecursively(false);
			return;
		}
		AddGraphicsObjects(saperka);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
