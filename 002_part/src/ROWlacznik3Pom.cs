using UnityEngine;

/// <summary>
/// The light switch of room 3 of the resistance's hideout (collider Wlacznik3Pom). The light is on
/// from the start of episode 3 (RO_Swiatlo3PomOn); using the switch puts it out and on again. While
/// it is on, the bulb of the room cannot be taken (zarowka_take_2; hint 13 points at the switch).
/// </summary>
[AdventureItem(AdventureItemType.ROWlacznik3Pom)]
public class ROWlacznik3Pom : AdventureItem
{
	public ROWlacznik3Pom()
		: base(Location.RuchOporu, AdventureItemType.ROWlacznik3Pom, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public ROWlacznik3Pom(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode3, AdventureState.RO_Swiatlo3PomOn)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.RO_Swiatlo3PomOn)]
	public void Zgas(VerbEventArgs args)
	{
		SetState(AdventureState.RO_Swiatlo3PomOff);
		ShowState();
	}

	[Verb(AdventureVerb.Use, AdventureState.RO_Swiatlo3PomOff)]
	public void Zapal(VerbEventArgs args)
	{
		SetState(AdventureState.RO_Swiatlo3PomOn);
		ShowState();
	}

	void ShowState()
	{
		GameObject[] objects = ManagerScript.CurrentScene.SceneObjects;
		objects[RuchOporuConsts.Objects.Swiatlo3PomOn].SetActive(CurrentState == AdventureState.RO_Swiatlo3PomOn);
		objects[RuchOporuConsts.Objects.Swiatlo3PomOff].SetActive(CurrentState == AdventureState.RO_Swiatlo3PomOff);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ShowState();
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[RuchOporuConsts.Colliders.Wlacznik3Pom]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
