using UnityEngine;

/// <summary>
/// The lever at the bottom of the lake. The first use pulls it (its cutscene calls SwitchWajcha
/// after Kretes's line); later uses leave it and only get a comment.
/// </summary>
[AdventureItem(AdventureItemType.DJWajcha, AdventureState.ItemSpawned)]
public class DJWajcha : AdventureItem
{
	public DJWajcha()
		: base(Location.DnoJeziora, AdventureItemType.DJWajcha, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public DJWajcha(GameBinaryReader reader)
		: base(reader)
	{
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
	}

	public void SwitchWajcha()
	{
		if (CurrentState == AdventureState.ItemSpawned)
			SetState(AdventureState.ItemUsed);
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Use1(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(DnoJezioraConsts.Cutscenes.epizod5_wajcha_use_1);
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemUsed)]
	public void Use2(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(DnoJezioraConsts.Cutscenes.epizod5_wajcha_use_2);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[DnoJezioraConsts.Colliders.Wajcha]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
