using UnityEngine;

/// <summary>
/// The lawn on the lake bed (the item's own class is not here; written from the scene's
/// cutscenes). Clicked, Kretes looks at it from where he stands (epizod5_trawa_talk_2, which fires
/// Verb_DJTrawnik_Talk1); the sack of seeds used on it has him walk there and sow
/// (epizod5_trawa_talk_1, give and take motions); anything else is the no-can-do.
/// </summary>
[AdventureItem(AdventureItemType.DJTrawnik, AdventureState.ItemSpawned)]
public class DJTrawnik : AdventureItem
{
	public DJTrawnik()
		: base(Location.DnoJeziora, AdventureItemType.DJTrawnik, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public DJTrawnik(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_DJTrawnik_Talk1, AdventureState.ItemState1)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.Any)]
	public void Look(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(DnoJezioraConsts.Cutscenes.epizod5_trawa_talk_2);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void Siej(VerbEventArgs args)
	{
		if (args.UseWith != null && args.UseWith.Item == AdventureItemType.DJWorekZNasionami)
			CutsceneScript.PlayCutsceneOnce(DnoJezioraConsts.Cutscenes.epizod5_trawa_talk_1);
		else
			CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.KretesNoCanDo);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[DnoJezioraConsts.Colliders.Trawnik]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
