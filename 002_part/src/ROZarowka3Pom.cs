using UnityEngine;

/// <summary>
/// The bulb of room 3 of the resistance's hideout (collider Zarowka3Pom), there from the start of
/// episode 3. While the room's light is on (ROWlacznik3Pom) Kretes only burns his paw on it
/// (zarowka_take_2); with the light out he takes it (zarowka_take, Verb_ROZarowka3Pom_Take). Put into
/// the lamp of the magnifier's desk (ROBiurko5Pom, zarowka_na_lampka, Verb_ROZarowkaNaLampka) it is
/// used up.
/// </summary>
[AdventureItem(AdventureItemType.ROZarowka3Pom)]
public class ROZarowka3Pom : AdventureItem
{
	public ROZarowka3Pom()
		: base(Location.RuchOporu, AdventureItemType.ROZarowka3Pom, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
	}

	public ROZarowka3Pom(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode3, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemTaken, AdventureTrigger.Verb_ROZarowkaNaLampka, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_ROZarowka3Pom_Take, AdventureState.ItemTaken)]
	public void Wzieta(StateEventArgs args)
	{
		SetActive(false);
		DetachObject();
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Wez(VerbEventArgs args)
	{
		if (ManagerScript.CheckItemState(AdventureItemType.ROWlacznik3Pom, AdventureState.RO_Swiatlo3PomOn))
			CutsceneScript.PlayCutsceneOnce(RuchOporuConsts.Cutscenes.zarowka_take_2);
		else
			CutsceneScript.PlayCutsceneOnce(RuchOporuConsts.Cutscenes.zarowka_take);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ObserverCollider zarowka = ManagerScript.CurrentScene.Colliders[RuchOporuConsts.Colliders.Zarowka3Pom];
		if (CurrentState != AdventureState.ItemNotSpawnedYet && CurrentState != AdventureState.ItemSpawned)
		{
			zarowka.gameObject.SetActiveRecursively(false);
			return;
		}
		AddGraphicsObjects(zarowka);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
