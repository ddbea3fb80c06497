using UnityEngine;

/// <summary>
/// The rope in the vault (the item's own class is not here; written from the vault's cutscenes).
/// Kretes asks Xavier about it: the first time (lina_first_ask) counts toward the mayor's costume
/// and may start the magnet task, later times repeat (lina_ask). Once Xavier has told of the lake
/// bed (Verb_E5_OdkrycieDnaJeziora) Kretes looks down the rope himself: to Xavier while the magnet
/// task is not running (Kretes_Lina_talk_1), to the player with it running (Kretes_Lina_talk_2).
/// The magnet on the rope ends the episode (Kretes_Lina_talk_3).
/// </summary>
[AdventureItem(AdventureItemType.LinaSklepienie, AdventureState.ItemSpawned)]
public class LinaSklepienie : AdventureItem
{
	public LinaSklepienie()
		: base(Location.Sklepienie, AdventureItemType.LinaSklepienie, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public LinaSklepienie(GameBinaryReader reader) : base(reader) { }

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Zapytaj(VerbEventArgs args)
	{
		if (!ManagerScript.TriggerEnabled(AdventureTrigger.Verb_SklepienieLinaFirst))
			CutsceneScript.PlayCutsceneOnce(SklepienieConsts.Cutscenes.lina_first_ask);
		else if (!ManagerScript.TriggerEnabled(AdventureTrigger.Verb_E5_OdkrycieDnaJeziora))
			CutsceneScript.PlayCutsceneOnce(SklepienieConsts.Cutscenes.lina_ask);
		else if (ManagerScript.CheckItemState(AdventureItemType.E5_MagnesTask, AdventureState.TaskInProgress))
			CutsceneScript.PlayCutsceneOnce(SklepienieConsts.Cutscenes.Kretes_Lina_talk_2);
		else
			CutsceneScript.PlayCutsceneOnce(SklepienieConsts.Cutscenes.Kretes_Lina_talk_1);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.ItemSpawned)]
	public void Zaczep(VerbEventArgs args)
	{
		if (args.UseWith != null && args.UseWith.Item == AdventureItemType.DJMagnes)
			CutsceneScript.PlayCutsceneOnce(SklepienieConsts.Cutscenes.Kretes_Lina_talk_3);
		else
			CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.KretesNoCanDo);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[SklepienieConsts.Colliders.lina]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
