using UnityEngine;

/// <summary>
/// The lens in the hideout (collider Soczewka), there from the start of episode 3. Kretes takes it
/// (soczewka_take fires Verb_ROSoczewkaTake): it leaves the scene for the bar. Put together with
/// the broken magnifier (ROLupa, lupa_soczewka_mix) it is used up (Verb_ROLupaSprawna).
/// </summary>
[AdventureItem(AdventureItemType.ROSoczewka)]
public class ROSoczewka : AdventureItem
{
	public ROSoczewka()
		: base(Location.RuchOporu, AdventureItemType.ROSoczewka, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
	}

	public ROSoczewka(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode3, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemTaken, AdventureTrigger.Verb_ROLupaSprawna, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_ROSoczewkaTake, AdventureState.ItemTaken)]
	public void Wzieta(StateEventArgs args)
	{
		SetActive(false);
		DetachObject();
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RuchOporuConsts.Cutscenes.soczewka_take);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ObserverCollider soczewka = ManagerScript.CurrentScene.Colliders[RuchOporuConsts.Colliders.Soczewka];
		if (CurrentState != AdventureState.ItemNotSpawnedYet && CurrentState != AdventureState.ItemSpawned)
		{
			soczewka.gameObject.SetActiveRecursively(false);
			return;
		}
		AddGraphicsObjects(soczewka);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
