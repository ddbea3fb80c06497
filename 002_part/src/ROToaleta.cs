/// <summary>
/// The toilet of room 1 of the resistance's hideout (colliders ToaletaSedes and ToaletaSpluczka).
/// From the start of episode 3 Kretes looks into it and finds its flush (epizod2_toaletaSedes_talk_1,
/// Verb_ROToaletaSpluczka_Active); then he pulls the flush, which opens the secret passage
/// (epizod2_toaletaSedes_talk_2, Verb_ROTajnePrzejscie_Active); after that he only walks up to it
/// (epizod2_toaletaSedes_walk_1).
/// </summary>
[AdventureItem(AdventureItemType.ROToaleta)]
public class ROToaleta : AdventureItem
{
	public ROToaleta()
		: base(Location.RuchOporu, AdventureItemType.ROToaleta, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public ROToaleta(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode3, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_ROToaletaSpluczka_Active, AdventureState.RO_SpluczkaActive)]
	[Trigger(AdventureState.RO_SpluczkaActive, AdventureTrigger.Verb_ROTajnePrzejscie_Active, AdventureState.RO_TajnePrzejscieActive)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Zajrzyj(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RuchOporuConsts.Cutscenes.epizod2_toaletaSedes_talk_1);
	}

	[Verb(AdventureVerb.Use, AdventureState.RO_SpluczkaActive)]
	public void Spusc(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RuchOporuConsts.Cutscenes.epizod2_toaletaSedes_talk_2);
	}

	[Verb(AdventureVerb.Use, AdventureState.RO_TajnePrzejscieActive)]
	public void Podejdz(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RuchOporuConsts.Cutscenes.epizod2_toaletaSedes_walk_1);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[RuchOporuConsts.Colliders.ToaletaSedes],
			ManagerScript.CurrentScene.Colliders[RuchOporuConsts.Colliders.ToaletaSpluczka]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
