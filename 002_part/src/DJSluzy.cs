using UnityEngine;

/// <summary>
/// The sluice gates of the lake bed (the item's own class is not here; written from the scene's
/// cutscenes), only looked at: Kretes walks there and says his line (epizod5_sluzy_talk_1).
/// </summary>
[AdventureItem(AdventureItemType.DJSluzy, AdventureState.ItemSpawned)]
public class DJSluzy : AdventureItem
{
	public DJSluzy()
		: base(Location.DnoJeziora, AdventureItemType.DJSluzy, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public DJSluzy(GameBinaryReader reader) : base(reader) { }

	[Verb(AdventureVerb.Use, AdventureState.Any)]
	public void Look(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(DnoJezioraConsts.Cutscenes.epizod5_sluzy_talk_1);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[DnoJezioraConsts.Colliders.Sluzy]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
