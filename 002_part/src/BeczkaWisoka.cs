using UnityEngine;

/// <summary>
/// The barrel of the village (the item's own class is not here; written from the village's and the
/// cave's cutscenes). It lies in the village until Reksio takes it (beczka_take fires
/// Verb_BeczkaWioskaTake: it leaves the scene for the inventory bar, and the princess remarks on
/// it); in the snake's cave it is loaded onto the elephant (the elephant picks the cutscene, which
/// fires Verb_BeczkaWioskaUse). Anything else Reksio cannot do with it.
/// </summary>
[AdventureItem(AdventureItemType.BeczkaWisoka, AdventureState.ItemSpawned)]
public class BeczkaWisoka : AdventureItem
{
	// The bar button's frame (the art's numbering is not here).
	public BeczkaWisoka()
		: base(Location.Wioska, AdventureItemType.BeczkaWisoka, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
	}

	public BeczkaWisoka(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemTaken, AdventureTrigger.Verb_BeczkaWioskaUse, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_BeczkaWioskaTake, AdventureState.ItemTaken)]
	public void Wziety(StateEventArgs args)
	{
		SetActive(false);
		DetachObject();
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WioskaConsts.Cutscenes.beczka_take);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void DontUseWith(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.ReksioNoCanDo);
	}

	/// <summary>
	/// Lying in the village until taken; a taken barrel is not there on entry or after a load.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ObserverCollider beczka = ManagerScript.CurrentScene.Colliders[WioskaConsts.Colliders.beczka];
		if (CurrentState != AdventureState.ItemSpawned)
		{
			beczka.gameObject.SetActiveRecursively(false);
			return;
		}
		AddGraphicsObjects(beczka);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
