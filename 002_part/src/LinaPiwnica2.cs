using UnityEngine;

/// <summary>
/// The left rope of the second cellar, hanging from the hole in the ceiling (the item's own class
/// is not here; written from the scene's cutscenes). Looked at, Kretes looks up and comments
/// (lina_lewa_use); the cage hangs on it (lina_lewa_klatka_mix, Verb_LinaKlatkaPiwnica2Mix), making
/// the lift; anything else is the no-can-do.
/// </summary>
[AdventureItem(AdventureItemType.LinaPiwnica2, AdventureState.ItemSpawned)]
public class LinaPiwnica2 : AdventureItem
{
	public LinaPiwnica2()
		: base(Location.PiwnicaKretesa2, AdventureItemType.LinaPiwnica2, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public LinaPiwnica2(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_LinaKlatkaPiwnica2Mix, AdventureState.ItemUsedWith)]
	public void Zawieszona(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.Any)]
	public void Obejrzyj(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(Piwnica2Consts.Cutscenes.lina_lewa_use);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void Zawies(VerbEventArgs args)
	{
		if (CurrentState == AdventureState.ItemSpawned && args.UseWith != null && args.UseWith.Item == AdventureItemType.KlatkaPiwnica2)
			CutsceneScript.PlayCutsceneOnce(Piwnica2Consts.Cutscenes.lina_lewa_klatka_mix);
		else
			CutsceneScript.PlayCutsceneOnce(Piwnica2Consts.Cutscenes.kretes_nocando);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[Piwnica2Consts.Colliders.linaLewa]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
