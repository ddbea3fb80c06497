using UnityEngine;

/// <summary>
/// The prison wall behind which Reksio is held, in episode 3 (the item's own class is not here;
/// written from the scene's cutscenes). Once Reksio is found Kretes looks at it
/// (epizod3_scianaWiezienie_talk_1, Verb_ScianaWiezienieUse) and then talks through it (talk_2).
/// He puts the spray, the sign and the siren at it (UseSprej, UseZnak, UseSyrena); with all
/// three there the wall is broken through (epizod3_scianaWiezienie_Auto, Verb_E3_DziuraWMurze_Done),
/// and after that only the closing exchange is left (talk_3).
/// </summary>
[AdventureItem(AdventureItemType.ScianaWiezienie)]
public class ScianaWiezienie : AdventureItem
{
	public ScianaWiezienie()
		: base(Location.Wiezienie, AdventureItemType.ScianaWiezienie, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public ScianaWiezienie(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_ReksioWiezienieOdnaleziony, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_ScianaWiezienieUse, AdventureState.Epizod3ItemScianaWiezienieTalk1Finished)]
	[Trigger(AdventureState.Epizod3ItemScianaWiezienieTalk1Finished, AdventureTrigger.Verb_E3_DziuraWMurze_Done, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	/// <summary>
	/// The last of the three things put at the wall brings the breakthrough, after the putting.
	/// </summary>
	[Trigger(AdventureState.Epizod3ItemScianaWiezienieTalk1Finished, AdventureTrigger.Verb_WiezienieSprejPut, AdventureState.Epizod3ItemScianaWiezienieTalk1Finished)]
	[Trigger(AdventureState.Epizod3ItemScianaWiezienieTalk1Finished, AdventureTrigger.Verb_WiezienieZnakPut, AdventureState.Epizod3ItemScianaWiezienieTalk1Finished)]
	[Trigger(AdventureState.Epizod3ItemScianaWiezienieTalk1Finished, AdventureTrigger.Verb_WiezienieSyrenaPut, AdventureState.Epizod3ItemScianaWiezienieTalk1Finished)]
	public void Polozone(StateEventArgs args)
	{
		if (ManagerScript.TriggerEnabled(AdventureTrigger.Verb_WiezienieSprejPut)
			&& ManagerScript.TriggerEnabled(AdventureTrigger.Verb_WiezienieZnakPut)
			&& ManagerScript.TriggerEnabled(AdventureTrigger.Verb_WiezienieSyrenaPut))
			CutsceneScript.QueueCutscene(WiezienieConsts.Cutscenes.epizod3_scianaWiezienie_Auto);
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Ogladaj(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WiezienieConsts.Cutscenes.epizod3_scianaWiezienie_talk_1);
	}

	[Verb(AdventureVerb.Use, AdventureState.Epizod3ItemScianaWiezienieTalk1Finished)]
	public void Rozmawiaj(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WiezienieConsts.Cutscenes.epizod3_scianaWiezienie_talk_2);
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemFinished)]
	public void Koniec(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WiezienieConsts.Cutscenes.epizod3_scianaWiezienie_talk_3);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void Poloz(VerbEventArgs args)
	{
		AdventureItemType item = args.UseWith != null ? args.UseWith.Item : AdventureItemType.None;
		if (CurrentState != AdventureState.Epizod3ItemScianaWiezienieTalk1Finished)
			CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.KretesNoCanDo);
		else if (item == AdventureItemType.Sprej)
			CutsceneScript.PlayCutsceneOnce(WiezienieConsts.Cutscenes.epizod3_scianaWiezienie_UseSprej);
		else if (item == AdventureItemType.ZnakWysypisko)
			CutsceneScript.PlayCutsceneOnce(WiezienieConsts.Cutscenes.epizod3_scianaWiezienie_UseZnak);
		else if (item == AdventureItemType.SyrenaPSB)
			CutsceneScript.PlayCutsceneOnce(WiezienieConsts.Cutscenes.epizod3_scianaWiezienie_UseSyrena);
		else
			CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.KretesNoCanDo);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[WiezienieConsts.Colliders.Sciana]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
