using UnityEngine;

/// <summary>
/// The hamster's hole in the second cellar (the object's own class is not here; written from the
/// scene's cutscenes). Looked at, Kretes comments on it (nora_przed_chomikiem_use); the bowl of grain
/// put at it lures the hamster out (nora_ziarno_miska_mix, Verb_MiskaNoraPiwnica2Mix), after which it
/// has nothing more to do; anything else is the scene's no-can-do.
/// </summary>
[AdventureItem(AdventureItemType.NoraPiwnica2, AdventureState.ItemSpawned)]
public class NoraPiwnica2 : AdventureItem
{
	public NoraPiwnica2()
		: base(Location.PiwnicaKretesa2, AdventureItemType.NoraPiwnica2, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public NoraPiwnica2(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_MiskaNoraPiwnica2Mix, AdventureState.ItemUsed)]
	public void ChomikWyszedl(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Obejrzyj(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(Piwnica2Consts.Cutscenes.nora_przed_chomikiem_use);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.ItemSpawned)]
	public void Uzyj(VerbEventArgs args)
	{
		if (args.UseWith != null && args.UseWith.Item == AdventureItemType.MiskaPiwnica2 && args.UseWith.CurrentState == AdventureState.ItemMixed)
			CutsceneScript.PlayCutsceneOnce(Piwnica2Consts.Cutscenes.nora_ziarno_miska_mix);
		else
			CutsceneScript.PlayCutsceneOnce(Piwnica2Consts.Cutscenes.kretes_nocando);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[Piwnica2Consts.Colliders.nora]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
