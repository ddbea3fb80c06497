using UnityEngine;

/// <summary>
/// The magnet in the lake bed's tank (the item's own class is not here; written from the scene's
/// cutscenes). Kretes first looks at it from the tank (epizod5_magnes_talk_1, Verb_DJMagnes_Talk1,
/// which also starts the magnet task once the costume clues are all there). Until the task runs he
/// only repeats his line (epizod5_magnes_talk_2); with the task running he gets it in from the
/// sluice, watched by the mower (epizod5_magnes_talk_3, Verb_DJMagnes_In), and then takes it
/// (epizod5_magnes_take: the task is done, Verb_DJMagnes_Take puts it on the bar).
/// </summary>
[AdventureItem(AdventureItemType.DJMagnes, AdventureState.ItemSpawned)]
public class DJMagnes : AdventureItem
{
	// The bar button's frame (the art's numbering is not here).
	public DJMagnes()
		: base(Location.DnoJeziora, AdventureItemType.DJMagnes, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
	}

	public DJMagnes(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_DJMagnes_Talk1, AdventureState.ItemState1)]
	[Trigger(AdventureState.ItemState1, AdventureTrigger.Verb_DJMagnes_In, AdventureState.MagnesIn1)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Trigger(AdventureState.MagnesIn1, AdventureTrigger.Verb_DJMagnes_Take, AdventureState.ItemTaken)]
	public void Wziety(StateEventArgs args)
	{
		SetActive(false);
		DetachObject();
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Talk1(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(DnoJezioraConsts.Cutscenes.epizod5_magnes_talk_1);
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemState1)]
	public void Talk2(VerbEventArgs args)
	{
		if (ManagerScript.CheckItemState(AdventureItemType.E5_MagnesTask, AdventureState.TaskInProgress))
			CutsceneScript.PlayCutsceneOnce(DnoJezioraConsts.Cutscenes.epizod5_magnes_talk_3);
		else
			CutsceneScript.PlayCutsceneOnce(DnoJezioraConsts.Cutscenes.epizod5_magnes_talk_2);
	}

	[Verb(AdventureVerb.Use, AdventureState.MagnesIn1)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(DnoJezioraConsts.Cutscenes.epizod5_magnes_take);
	}

	/// <summary>
	/// In the tank until taken; a taken magnet is not there on entry or after a load.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ObserverCollider magnes = ManagerScript.CurrentScene.Colliders[DnoJezioraConsts.Colliders.Magnes];
		if (CurrentState == AdventureState.ItemTaken)
		{
			magnes.gameObject.SetActiveRecursively(false);
			return;
		}
		AddGraphicsObjects(magnes);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
