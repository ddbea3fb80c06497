using UnityEngine;

/// <summary>
/// The gate of the mayor's seat (the item's own class is not here; written from the scene's
/// cutscenes). Going to it only brings the guard over to turn Kretes away: the way in is through
/// the guard, with the pass.
/// </summary>
[AdventureItem(AdventureItemType.WrotaPSB)]
public class WrotaPSB : AdventureItem
{
	public WrotaPSB()
		: base(Location.PrzedSiedzibaBurmistrza, AdventureItemType.WrotaPSB, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public WrotaPSB(GameBinaryReader reader) : base(reader) { }

	[Verb(AdventureVerb.Use, AdventureState.Any)]
	public void Use(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod2_drzwi_talk_1);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[PSBConsts.Colliders.Wrota]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
