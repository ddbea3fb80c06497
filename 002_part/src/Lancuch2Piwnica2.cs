using UnityEngine;

/// <summary>
/// The second piece of chain in the second cellar (the item's own class is not here; written from
/// the scene's cutscenes). Kretes takes it (lancuch2_take fires Verb_Lancuch2Piwnica2Take; a taken
/// piece is ItemReady, the state lancuch1_take asks for) and joins it to the first piece on the bar
/// (lancuchy_mix, Verb_LancuchyPiwnica2Mix), which answers the mix and goes on as the whole chain.
/// </summary>
[AdventureItem(AdventureItemType.Lancuch2Piwnica2, AdventureState.ItemSpawned)]
public class Lancuch2Piwnica2 : AdventureItem
{
	// The bar button's frame (the art's numbering is not here).
	public Lancuch2Piwnica2()
		: base(Location.PiwnicaKretesa2, AdventureItemType.Lancuch2Piwnica2, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 4 })
	{
	}

	public Lancuch2Piwnica2(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Lancuch2Piwnica2Take, AdventureState.ItemReady)]
	public void Wziety(StateEventArgs args)
	{
		SetActive(false);
		DetachObject();
	}

	[Trigger(AdventureState.ItemReady, AdventureTrigger.Verb_LancuchyPiwnica2Mix, AdventureState.ItemFinished)]
	public void Polaczony(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(Piwnica2Consts.Cutscenes.lancuch2_take);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ObserverCollider lancuch = ManagerScript.CurrentScene.Colliders[Piwnica2Consts.Colliders.lancuch2];
		if (CurrentState != AdventureState.ItemSpawned)
		{
			lancuch.gameObject.SetActiveRecursively(false);
			return;
		}
		AddGraphicsObjects(lancuch);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
