using UnityEngine;

/// <summary>
/// The doors of the resistance's hideout: door 0 from room 1 to door 1 of room 2, 2 to 3 (rooms 2
/// and 3), 4 to 5 (rooms 3 and 4), the stairs 6 to 7 (rooms 4 and 5), each way back. A click walks
/// Kretes through (the scene's door cutscene), but his first way into room 2 is pom2_enter_talk_1
/// (ROEnter2Pom) and his first two by the stairs into room 5 are epizod2_alfredofernando_talk_1 and
/// schody5pom_enter_talk_1 (ROEnter5Pom).
/// </summary>
[AdventureItem(AdventureItemType.RODrzwi, AdventureState.ItemSpawned)]
public class RODrzwi : AdventureItem
{
	public RODrzwi()
		: base(Location.RuchOporu, AdventureItemType.RODrzwi, ObjectType.Item, AdventureItemFlags.Default, null)
	{
	}

	public RODrzwi(GameBinaryReader reader) : base(reader) { }

	[Verb(AdventureVerb.Use, AdventureState.Any)]
	public void Przejdz(VerbEventArgs args)
	{
		int i = System.Array.IndexOf(GraphicsObjects, args.Source);
		if (i < 0)
			return;
		int cutscene = ManagerScript.CurrentScene.Doors[i].CutsceneId;
		if (i == 0 && ManagerScript.CheckItemState(AdventureItemType.ROEnter2Pom, AdventureState.ItemSpawned))
			cutscene = RuchOporuConsts.Cutscenes.pom2_enter_talk_1;
		else if (i == 6 && ManagerScript.CheckItemState(AdventureItemType.ROEnter5Pom, AdventureState.ItemSpawned))
			cutscene = RuchOporuConsts.Cutscenes.epizod2_alfredofernando_talk_1;
		else if (i == 6 && ManagerScript.CheckItemState(AdventureItemType.ROEnter5Pom, AdventureState.RO5Pom_FirstEnterDone))
			cutscene = RuchOporuConsts.Cutscenes.schody5pom_enter_talk_1;
		CutsceneScript.PlayCutsceneOnce(cutscene);
	}

	/// <summary>
	/// The doors' colliders follow each other from the scene's CollidersDoorStart, in Doors order.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		BaseAdventureScene scene = ManagerScript.CurrentScene;
		for (int i = 0; i < scene.Doors.Length; i++)
			AddGraphicsObjects(scene.Colliders[scene.CollidersDoorStart + i]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
