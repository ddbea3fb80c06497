using UnityEngine;

/// <summary>
/// The first piece of chain in the second cellar (the item's own class is not here; written from
/// the scene's cutscenes). Kretes takes it (lancuch1_take fires Verb_Lancuch1Piwnica2Take; a taken
/// piece is ItemReady), joins the second piece to it on the bar (lancuchy_mix fires
/// Verb_LancuchyPiwnica2Mix and keeps this one, ItemMixed: the whole chain) and puts the chain on
/// the bicycle of the machine (rower_lancuchy_mix, Verb_RowerLancuchyPiwnica2Mix).
/// </summary>
[AdventureItem(AdventureItemType.Lancuch1Piwnica2, AdventureState.ItemSpawned)]
public class Lancuch1Piwnica2 : AdventureItem
{
	// The bar button's frame (the art's numbering is not here).
	public Lancuch1Piwnica2()
		: base(Location.PiwnicaKretesa2, AdventureItemType.Lancuch1Piwnica2, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 3 })
	{
	}

	public Lancuch1Piwnica2(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Lancuch1Piwnica2Take, AdventureState.ItemReady)]
	public void Wziety(StateEventArgs args)
	{
		SetActive(false);
		DetachObject();
	}

	[Trigger(AdventureState.ItemReady, AdventureTrigger.Verb_LancuchyPiwnica2Mix, AdventureState.ItemMixed)]
	[Trigger(AdventureState.ItemMixed, AdventureTrigger.Verb_RowerLancuchyPiwnica2Mix, AdventureState.ItemFinished)]
	public void Zmiana(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(Piwnica2Consts.Cutscenes.lancuch1_take);
	}

	/// <summary>
	/// On the bar: the second piece joins this one; anything else cannot be mixed with it.
	/// </summary>
	[Verb(AdventureVerb.UseWith, AdventureState.ItemReady)]
	public void Polacz(VerbEventArgs args)
	{
		if (args.UseWith != null && args.UseWith.Item == AdventureItemType.Lancuch2Piwnica2)
		{
			CutsceneScript.PlayCutsceneOnce(Piwnica2Consts.Cutscenes.lancuchy_mix);
			return;
		}
		ManagerScript.CurrentScene.PlayDefaultCantMix();
		ManagerScript.GameUI.RevertInventoryUse();
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ObserverCollider lancuch = ManagerScript.CurrentScene.Colliders[Piwnica2Consts.Colliders.lancuch1];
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
