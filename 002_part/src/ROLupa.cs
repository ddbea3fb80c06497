using UnityEngine;

/// <summary>
/// The magnifier of the hideout, lying broken (collider LupaZepsuta) from the start of episode 3.
/// Kretes takes it (epizod2_lupa_take_1 fires Verb_ROLupaTake); with the lens put into it in the
/// inventory (lupa_soczewka_mix, Verb_ROLupaSprawna) it works (ItemReady); anything else put with
/// it Kretes cannot do. Working, he lays it on the desk of room 5 (ROBiurko5Pom, lupa_lezy,
/// Verb_ROLupaLezy): it lies there (RO_LupaLezy, the scene's LupaSprawna).
/// </summary>
[AdventureItem(AdventureItemType.ROLupa)]
public class ROLupa : AdventureItem
{
	public ROLupa()
		: base(Location.RuchOporu, AdventureItemType.ROLupa, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
	}

	public ROLupa(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode3, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemTaken, AdventureTrigger.Verb_ROLupaSprawna, AdventureState.ItemReady)]
	[Trigger(AdventureState.ItemReady, AdventureTrigger.Verb_ROLupaLezy, AdventureState.RO_LupaLezy)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
		if (ManagerScript.CurrentLocation == ItemLocation)
			ShowLezy(args.Destination);
	}

	void ShowLezy(AdventureState state)
	{
		ManagerScript.CurrentScene.SceneObjects[RuchOporuConsts.Objects.LupaSprawna].SetActive(state == AdventureState.RO_LupaLezy);
	}

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_ROLupaTake, AdventureState.ItemTaken)]
	public void Wzieta(StateEventArgs args)
	{
		SetActive(false);
		DetachObject();
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RuchOporuConsts.Cutscenes.epizod2_lupa_take_1);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void Polacz(VerbEventArgs args)
	{
		if (CurrentState == AdventureState.ItemTaken && args.UseWith != null && args.UseWith.Item == AdventureItemType.ROSoczewka)
			CutsceneScript.PlayCutsceneOnce(RuchOporuConsts.Cutscenes.lupa_soczewka_mix);
		else
			CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.KretesNoCanDo);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ShowLezy(CurrentState);
		ObserverCollider lupa = ManagerScript.CurrentScene.Colliders[RuchOporuConsts.Colliders.LupaZepsuta];
		if (CurrentState != AdventureState.ItemNotSpawnedYet && CurrentState != AdventureState.ItemSpawned)
		{
			lupa.gameObject.SetActiveRecursively(false);
			return;
		}
		AddGraphicsObjects(lupa);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
