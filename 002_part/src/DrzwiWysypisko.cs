/// <summary>
/// The back door at the dump (Wysypisko) into the resistance's hideout (the item's own class is not
/// here; written from the scene's cutscenes). From episode 3 on (StartEpisode3, as the hideout's way
/// out, ROEnterExit) Kretes opens it (drzwi_open fires Verb_DrzwiWysypiskoUse), then goes through it
/// into RuchOporu (enter_ruch_oporu); before that it can't be used.
/// </summary>
[AdventureItem(AdventureItemType.DrzwiWysypisko)]
public class DrzwiWysypisko : AdventureItem
{
	public DrzwiWysypisko()
		: base(Location.Wysypisko, AdventureItemType.DrzwiWysypisko, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public DrzwiWysypisko(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode3, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_DrzwiWysypiskoUse, AdventureState.DoorOpened)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Otworz(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WysypiskoConsts.Cutscenes.drzwi_open);
	}

	[Verb(AdventureVerb.Use, AdventureState.DoorOpened)]
	public void Wejdz(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WysypiskoConsts.Cutscenes.enter_ruch_oporu);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[WysypiskoConsts.Colliders.drzwi_close]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
