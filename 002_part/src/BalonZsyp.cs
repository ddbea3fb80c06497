using UnityEngine;

/// <summary>
/// The balloons in the chute (the item's own class is not here; written from the scene's
/// cutscenes). Looked at, Reksio and Pingiel talk about them (balony_use); the shepherd's crook
/// from the village used on them lets Reksio fly out (balon_use_with, the ending, which goes on to
/// the episode screen). Any other item gets the no-can-do.
/// </summary>
[AdventureItem(AdventureItemType.BalonZsyp)]
public class BalonZsyp : AdventureItem
{
	public BalonZsyp()
		: base(Location.Zsyp, AdventureItemType.BalonZsyp, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public BalonZsyp(GameBinaryReader reader) : base(reader) { }

	[Verb(AdventureVerb.Use, AdventureState.Any)]
	public void Ogladaj(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(ZsypConsts.Cutscenes.balony_use);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void UzyjZ(VerbEventArgs args)
	{
		if (args.UseWith != null && args.UseWith.Item == AdventureItemType.PastoralWioska)
			CutsceneScript.PlayCutsceneOnce(ZsypConsts.Cutscenes.balon_use_with);
		else
			CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.ReksioNoCanDo);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[ZsypConsts.Colliders.balon]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
