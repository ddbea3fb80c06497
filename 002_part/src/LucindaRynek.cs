using UnityEngine;

/// <summary>
/// Lucinda behind her window at the market (the character's own class is not here; written from
/// the scene's cutscenes). The first talk opens the shutter (Verb_RynekOtwarcieOkna), the next one
/// asks Kretes for a beet and starts the form task (Verb_RynekLucindaTalk1); given the beet she
/// takes it (Verb_RynekLucindaDostalaBuraka). The onion and the form kit get their own answers.
/// </summary>
[AdventureItem(AdventureItemType.LucindaRynek)]
public class LucindaRynek : LucindaBase
{
	public LucindaRynek()
		: base(Location.Rynek, AdventureItemType.LucindaRynek)
	{
	}

	public LucindaRynek(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_RynekOtwarcieOkna, AdventureState.Rynek_LucindaAfterWindow)]
	[Trigger(AdventureState.Rynek_LucindaAfterWindow, AdventureTrigger.Verb_RynekLucindaTalk1, AdventureState.Rynek_LucindaAfterTalk0)]
	[Trigger(AdventureState.Rynek_LucindaAfterTalk0, AdventureTrigger.Verb_RynekLucindaDostalaBuraka, AdventureState.Rynek_LucindaPoBuraku)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemNotSpawnedYet)]
	public void Okno(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_okienko_talk_1);
	}

	[Verb(AdventureVerb.Use, AdventureState.Rynek_LucindaAfterWindow)]
	public void Talk1(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_lucinda_talk_1);
	}

	[Verb(AdventureVerb.Use, AdventureState.Rynek_LucindaAfterTalk0)]
	[Verb(AdventureVerb.Use, AdventureState.Rynek_LucindaPoBuraku)]
	public void Talk2(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_lucinda_talk_2);
	}

	/// <summary>
	/// With the window shut nothing can be handed over; the beet only once she has asked for it.
	/// </summary>
	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void Daj(VerbEventArgs args)
	{
		AdventureItemType item = args.UseWith != null ? args.UseWith.Item : AdventureItemType.Kretes;
		if (CurrentState == AdventureState.ItemNotSpawnedYet)
			CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.KretesNoCanDo);
		else if (item == AdventureItemType.Burak && CurrentState == AdventureState.Rynek_LucindaAfterTalk0)
			CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_lucinda_useBurak_1);
		else if (item == AdventureItemType.Cebula)
			CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_lucinda_useCebula_1);
		else if (item == AdventureItemType.FormularzKit)
			CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_lucinda_useFormularz_1);
		else
			CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.KretesNoCanDo);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location == ItemLocation)
			InitNPC(RynekConsts.Objects.LucindaObject, RynekConsts.Objects.lucindaStart);
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
