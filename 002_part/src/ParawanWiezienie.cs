using UnityEngine;

/// <summary>
/// The screen in the prison (the item's own class is not here; written from the scene's
/// cutscenes). Once the guards have set it up (Verb_Parawan_Gotowy) Kretes goes behind it and the
/// second guard vaccinates him (ParawanTalk1 fires Verb_Parawan_Szczepienie and gives the
/// certificate); before that and after it there is nothing to do there.
/// </summary>
[AdventureItem(AdventureItemType.ParawanWiezienie)]
public class ParawanWiezienie : AdventureItem
{
	public ParawanWiezienie()
		: base(Location.Wiezienie, AdventureItemType.ParawanWiezienie, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public ParawanWiezienie(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_Parawan_Gotowy, AdventureState.ItemReady)]
	[Trigger(AdventureState.ItemReady, AdventureTrigger.Verb_Parawan_Szczepienie, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemReady)]
	public void Szczepienie(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WiezienieConsts.Cutscenes.ParawanTalk1);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[WiezienieConsts.Colliders.ParawanWiezienie]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
