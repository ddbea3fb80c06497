using UnityEngine;

/// <summary>
/// The sticking plaster lying in the rats' nest on path L4 (the item's own class is not here;
/// written from the scene's cutscenes). Using it plays plaster_take, which fires Verb_PlasterUse:
/// it leaves the scene for the bar. Stuck on the duck (kaczka_plaser_mix, Verb_KaczkaPlasterMix)
/// it is used up.
/// </summary>
[AdventureItem(AdventureItemType.Plaster, AdventureState.ItemSpawned)]
public class Plaster : AdventureItem
{
	// The bar button's frame (the art's numbering is not here).
	public Plaster()
		: base(Location.GniazdoSzczurow, AdventureItemType.Plaster, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
	}

	public Plaster(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemTaken, AdventureTrigger.Verb_KaczkaPlasterMix, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_PlasterUse, AdventureState.ItemTaken)]
	public void Wziety(StateEventArgs args)
	{
		SetActive(false);
		DetachObject();
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GniazdoSzczurowConsts.Cutscenes.plaster_take);
	}

	/// <summary>
	/// On the bar, the duck takes it; nothing else does.
	/// </summary>
	[Verb(AdventureVerb.UseWith, AdventureState.ItemTaken)]
	public void Przyklej(VerbEventArgs args)
	{
		if (args.UseWith != null && args.UseWith.Item == AdventureItemType.Kaczka && args.UseWith.CurrentState == AdventureState.ItemTaken)
			CutsceneScript.PlayCutsceneOnce(GniazdoSzczurowConsts.Cutscenes.kaczka_plaser_mix);
		else
			CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.ReksioNoCanDo);
	}

	/// <summary>
	/// Lying in the scene until taken; a taken plaster is not there on entry or after a load.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ObserverCollider plaster = ManagerScript.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.plaster];
		if (CurrentState != AdventureState.ItemSpawned)
		{
			plaster.gameObject.SetActiveRecursively(false);
			return;
		}
		AddGraphicsObjects(plaster);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
