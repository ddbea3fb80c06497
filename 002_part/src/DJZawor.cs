using UnityEngine;

/// <summary>
/// The valve at the bottom of the lake. It turns three times (each use cutscene calls SwitchZawor
/// before Kretes's line); the fourth use only gets a comment. Its state counts the turns:
/// ItemSpawned, then ItemState1..ItemState3.
/// </summary>
[AdventureItem(AdventureItemType.DJZawor, AdventureState.ItemSpawned)]
public class DJZawor : AdventureItem
{
	public DJZawor()
		: base(Location.DnoJeziora, AdventureItemType.DJZawor, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public DJZawor(GameBinaryReader reader)
		: base(reader)
	{
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
	}

	/// <summary>
	/// One more turn; after the third the valve stays where it is.
	/// </summary>
	public void SwitchZawor()
	{
		if (CurrentState == AdventureState.ItemSpawned)
			SetState(AdventureState.ItemState1);
		else if (CurrentState == AdventureState.ItemState1)
			SetState(AdventureState.ItemState2);
		else if (CurrentState == AdventureState.ItemState2)
			SetState(AdventureState.ItemState3);
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Use1(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(DnoJezioraConsts.Cutscenes.epizod5_zawor_use_1);
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemState1)]
	public void Use2(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(DnoJezioraConsts.Cutscenes.epizod5_zawor_use_2);
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemState2)]
	public void Use3(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(DnoJezioraConsts.Cutscenes.epizod5_zawor_use_3);
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemState3)]
	public void Use4(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(DnoJezioraConsts.Cutscenes.epizod5_zawor_use_4);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[DnoJezioraConsts.Colliders.Zawor]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
