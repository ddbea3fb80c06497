using UnityEngine;

/// <summary>
/// The doors of a location as one item (DrzwiGniazdo, RODrzwi): their colliders follow each other
/// from the scene's CollidersDoorStart, in Doors order, and a click on one walks the hero through it
/// (the scene's door cutscene of that door, unless the location plays another there).
/// </summary>
public abstract class DrzwiLokacji : AdventureItem
{
	protected DrzwiLokacji(Location location, AdventureItemType item)
		: base(location, item, ObjectType.Item, AdventureItemFlags.Default, null)
	{
	}

	protected DrzwiLokacji(GameBinaryReader reader)
		: base(reader)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.Any)]
	public void Przejdz(VerbEventArgs args)
	{
		int i = System.Array.IndexOf(GraphicsObjects, args.Source);
		if (i >= 0)
			CutsceneScript.PlayCutsceneOnce(Przejscie(i));
	}

	/// <summary>
	/// The cutscene of a walk through door i.
	/// </summary>
	protected virtual int Przejscie(int i)
	{
		return ManagerScript.CurrentScene.Doors[i].CutsceneId;
	}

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
