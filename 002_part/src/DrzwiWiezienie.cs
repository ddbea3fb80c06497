using UnityEngine;

/// <summary>
/// The prison door (the item's own class is not here; written from the scene's cutscenes): the
/// guards block it and send Kretes back (DrzwiTalk, Verb_DrzwiWiezienieUse). He leaves the prison
/// by the map.
/// </summary>
[AdventureItem(AdventureItemType.DrzwiWiezienie)]
public class DrzwiWiezienie : AdventureItem
{
	public DrzwiWiezienie()
		: base(Location.Wiezienie, AdventureItemType.DrzwiWiezienie, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public DrzwiWiezienie(GameBinaryReader reader) : base(reader) { }

	[Verb(AdventureVerb.Use, AdventureState.Any)]
	public void Wyjdz(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WiezienieConsts.Cutscenes.DrzwiTalk);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[WiezienieConsts.Colliders.Drzwi]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
