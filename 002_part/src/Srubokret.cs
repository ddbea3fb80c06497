using UnityEngine;

/// <summary>
/// The screwdriver lying in front of the mayor's seat (the item's own class is not here; written
/// from the scene's cutscenes). Taking it (epizod2_srubokret_take fires Verb_Srubokret_Take) moves
/// it from the scene to the inventory bar; it unscrews the screw here (SrubkaPSB) and, in episode
/// 3, the siren (taking the siren fires Verb_SyrenaPSB_Take, which uses it up).
/// </summary>
[AdventureItem(AdventureItemType.Srubokret)]
public class Srubokret : AdventureItem
{
	public Srubokret()
		: base(Location.PrzedSiedzibaBurmistrza, AdventureItemType.Srubokret, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
	}

	public Srubokret(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode2, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode3, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemTaken, AdventureTrigger.Verb_SyrenaPSB_Take, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Srubokret_Take, AdventureState.ItemTaken)]
	public void Wziety(StateEventArgs args)
	{
		SetActive(false);
		DetachObject();
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod2_srubokret_take);
	}

	/// <summary>
	/// Lying in the scene until taken; a taken screwdriver is not there on entry or after a load.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ObserverCollider srubokret = ManagerScript.CurrentScene.Colliders[PSBConsts.Colliders.Srubokret];
		if (CurrentState != AdventureState.ItemSpawned)
		{
			srubokret.gameObject.SetActiveRecursively(false);
			return;
		}
		AddGraphicsObjects(srubokret);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
