using UnityEngine;

/// <summary>
/// The stones at the dump (Wysypisko): Kretes only thinks of throwing them to distract the
/// watchman and gives it up (kamienie_use).
/// </summary>
[AdventureItem(AdventureItemType.Kamienie)]
public class Kamienie : AdventureItem
{
	public Kamienie()
		: base(Location.Wysypisko, AdventureItemType.Kamienie, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public Kamienie(GameBinaryReader reader) : base(reader) { }

	[Verb(AdventureVerb.Use, AdventureState.Any)]
	public void Obejrzyj(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WysypiskoConsts.Cutscenes.kamienie_use);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[WysypiskoConsts.Colliders.kamienie]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
