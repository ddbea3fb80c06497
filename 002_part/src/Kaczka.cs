using UnityEngine;

/// <summary>
/// The rubber duck lying in the rats' nest on path L3 (the item's own class is not here; written
/// from the scene's cutscenes). Using it plays kaczka_take, which fires Verb_KaczaUse: it leaves the
/// scene for the bar. On the bar the plaster patches it (kaczka_plaser_mix, Verb_KaczkaPlasterMix);
/// the compressor then pumps it up (Verb_KaczkaPompowanie) for the king.
/// </summary>
[AdventureItem(AdventureItemType.Kaczka, AdventureState.ItemSpawned)]
public class Kaczka : AdventureItem
{
	// The bar button's frame (the art's numbering is not here).
	public Kaczka()
		: base(Location.GniazdoSzczurow, AdventureItemType.Kaczka, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
	}

	public Kaczka(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemTaken, AdventureTrigger.Verb_KaczkaPlasterMix, AdventureState.KaczkaZaplastrowana)]
	[Trigger(AdventureState.KaczkaZaplastrowana, AdventureTrigger.Verb_KaczkaPompowanie, AdventureState.KaczkaNapompowana)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_KaczaUse, AdventureState.ItemTaken)]
	public void Wzieta(StateEventArgs args)
	{
		SetActive(false);
		DetachObject();
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GniazdoSzczurowConsts.Cutscenes.kaczka_take);
	}

	/// <summary>
	/// On the bar the plaster patches it; nothing else does.
	/// </summary>
	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void Zaklej(VerbEventArgs args)
	{
		if (CurrentState == AdventureState.ItemTaken && args.UseWith != null && args.UseWith.Item == AdventureItemType.Plaster)
			CutsceneScript.PlayCutsceneOnce(GniazdoSzczurowConsts.Cutscenes.kaczka_plaser_mix);
		else
			CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.ReksioNoCanDo);
	}

	/// <summary>
	/// Lying in the scene until taken; a taken duck is not there on entry or after a load.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ObserverCollider kaczka = ManagerScript.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.kaczka];
		if (CurrentState != AdventureState.ItemSpawned)
		{
			kaczka.gameObject.SetActiveRecursively(false);
			return;
		}
		AddGraphicsObjects(kaczka);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
