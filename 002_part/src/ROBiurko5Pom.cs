using UnityEngine;

/// <summary>
/// The desk of room 5 of the resistance's hideout (collider Biurko), the module where the magnifier
/// works. Kretes puts the mended magnifier on it (ROLupa ready, lupa_lezy, Verb_ROLupaLezy) and the
/// bulb of room 3 into its lamp (zarowka_na_lampka, Verb_ROZarowkaNaLampka). Used, it says what is
/// still missing (modul_lupa_bez_lupa, modul_lupa_bez_zarowka); with both in place Kretes goes to the
/// magnifier (Lupa): the first time by kretes_enter_modullupa (after which the desk is ItemUsed),
/// later by modul_lupa_enter_2.
/// </summary>
[AdventureItem(AdventureItemType.ROBiurko5Pom)]
public class ROBiurko5Pom : AdventureItem
{
	public ROBiurko5Pom()
		: base(Location.RuchOporu, AdventureItemType.ROBiurko5Pom, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public ROBiurko5Pom(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode3, AdventureState.ItemSpawned)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	[Verb(AdventureVerb.Use, AdventureState.ItemUsed)]
	public void Uzyj(VerbEventArgs args)
	{
		if (!ManagerScript.CheckItemState(AdventureItemType.ROLupa, AdventureState.RO_LupaLezy))
			CutsceneScript.PlayCutsceneOnce(RuchOporuConsts.Cutscenes.modul_lupa_bez_lupa);
		else if (!ManagerScript.CheckItemState(AdventureItemType.ROZarowka3Pom, AdventureState.ItemFinished))
			CutsceneScript.PlayCutsceneOnce(RuchOporuConsts.Cutscenes.modul_lupa_bez_zarowka);
		else if (CurrentState == AdventureState.ItemSpawned)
		{
			SetState(AdventureState.ItemUsed);
			CutsceneScript.PlayCutsceneOnce(RuchOporuConsts.Cutscenes.kretes_enter_modullupa);
		}
		else
			CutsceneScript.PlayCutsceneOnce(RuchOporuConsts.Cutscenes.modul_lupa_enter_2);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void Poloz(VerbEventArgs args)
	{
		AdventureItemType item = args.UseWith != null ? args.UseWith.Item : AdventureItemType.None;
		if (item == AdventureItemType.ROLupa && args.UseWith.CurrentState == AdventureState.ItemReady)
			CutsceneScript.PlayCutsceneOnce(RuchOporuConsts.Cutscenes.lupa_lezy);
		else if (item == AdventureItemType.ROZarowka3Pom)
			CutsceneScript.PlayCutsceneOnce(RuchOporuConsts.Cutscenes.zarowka_na_lampka);
		else
			CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.KretesNoCanDo);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[RuchOporuConsts.Colliders.Biurko]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
