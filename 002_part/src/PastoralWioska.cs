using UnityEngine;

/// <summary>
/// The shepherd's crook of the village (the item's own class is not here; written from the
/// village's and the chute's cutscenes). It stands in the village, but Reksio has no use for it
/// until the princess has the box (krolewna_use_pudelko fires Verb_PuszkaUse); then he takes it
/// (pastoral_take fires Verb_PastoralWioskaTake: it leaves the scene for the bar) and carries it to
/// the chute, where the ending uses it on the balloons and takes it off the bar.
/// </summary>
[AdventureItem(AdventureItemType.PastoralWioska)]
public class PastoralWioska : AdventureItem
{
	// The bar button's frame (the art's numbering is not here).
	public PastoralWioska()
		: base(Location.Wioska, AdventureItemType.PastoralWioska, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
	}

	public PastoralWioska(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_PuszkaUse, AdventureState.ItemSpawned)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_PastoralWioskaTake, AdventureState.ItemTaken)]
	public void Wziety(StateEventArgs args)
	{
		SetActive(false);
		DetachObject();
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemNotSpawnedYet)]
	public void NiePotrzebny(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.ReksioNoCanDo);
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WioskaConsts.Cutscenes.pastoral_take);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void DontUseWith(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.ReksioNoCanDo);
	}

	/// <summary>
	/// Standing in the village until taken; a taken crook is not there on entry or after a load.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ObserverCollider pastoral = ManagerScript.CurrentScene.Colliders[WioskaConsts.Colliders.pastoral];
		if (CurrentState != AdventureState.ItemNotSpawnedYet && CurrentState != AdventureState.ItemSpawned)
		{
			pastoral.gameObject.SetActiveRecursively(false);
			return;
		}
		AddGraphicsObjects(pastoral);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
