/// <summary>
/// The flag in room 3 of the resistance's hideout (collider Flaga3Pom): Kretes looks at it and says
/// his line (flaga_talk_1).
/// </summary>
[AdventureItem(AdventureItemType.ROFlaga3Pom, AdventureState.ItemSpawned)]
public class ROFlaga3Pom : AdventureItem
{
	public ROFlaga3Pom()
		: base(Location.RuchOporu, AdventureItemType.ROFlaga3Pom, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public ROFlaga3Pom(GameBinaryReader reader) : base(reader) { }

	[Verb(AdventureVerb.Use, AdventureState.Any)]
	public void Patrz(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RuchOporuConsts.Cutscenes.flaga_talk_1);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[RuchOporuConsts.Colliders.Flaga3Pom]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
