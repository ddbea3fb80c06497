using UnityEngine;

/// <summary>
/// Lucinda behind her prison window (the character's own class is not here; written from the
/// scene's cutscenes). At first she calls Kretes over (LucindaAkuku, Verb_LucindaPukPuk); then they
/// talk (LucindaTalk3, Verb_LucindaUse), after which she only has a short answer (LucindaTalk2).
/// Given a vegetable (the beet or the onion) she answers LucindaUseWarzywo; given the form kit she
/// takes it and the form task is done (LucindaUseFormularz, Verb_E2_FormularzKitTask_Done), after
/// which Kretes only looks at her (LucindaTalk1). Anything else she does not take.
/// </summary>
[AdventureItem(AdventureItemType.WiezienieLucinda)]
public class WiezienieLucinda : LucindaBase
{
	public WiezienieLucinda()
		: base(Location.Wiezienie, AdventureItemType.WiezienieLucinda)
	{
	}

	public WiezienieLucinda(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode2, AdventureState.NPCSpawned)]
	[Trigger(AdventureState.NPCSpawned, AdventureTrigger.Verb_LucindaPukPuk, AdventureState.NPCLucindaTalk1Finished)]
	[Trigger(AdventureState.NPCLucindaTalk1Finished, AdventureTrigger.Verb_LucindaUse, AdventureState.NPCLucindaTalk2Finished)]
	[Trigger(AdventureState.NPCLucindaTalk1Finished, AdventureTrigger.Verb_E2_FormularzKitTask_Done, AdventureState.WiezienieLucindaReady)]
	[Trigger(AdventureState.NPCLucindaTalk2Finished, AdventureTrigger.Verb_E2_FormularzKitTask_Done, AdventureState.WiezienieLucindaReady)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.NPCSpawned)]
	public void Akuku(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WiezienieConsts.Cutscenes.LucindaAkuku);
	}

	[Verb(AdventureVerb.Use, AdventureState.NPCLucindaTalk1Finished)]
	public void Talk3(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WiezienieConsts.Cutscenes.LucindaTalk3);
	}

	[Verb(AdventureVerb.Use, AdventureState.NPCLucindaTalk2Finished)]
	public void Talk2(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WiezienieConsts.Cutscenes.LucindaTalk2);
	}

	[Verb(AdventureVerb.Use, AdventureState.WiezienieLucindaReady)]
	public void Talk1(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WiezienieConsts.Cutscenes.LucindaTalk1);
	}

	/// <summary>
	/// Only once she has called Kretes over, and the form kit only until she has it.
	/// </summary>
	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void Daj(VerbEventArgs args)
	{
		AdventureItemType item = args.UseWith != null ? args.UseWith.Item : AdventureItemType.None;
		bool talked = CurrentState == AdventureState.NPCLucindaTalk1Finished || CurrentState == AdventureState.NPCLucindaTalk2Finished;
		if (talked && item == AdventureItemType.FormularzKit)
			CutsceneScript.PlayCutsceneOnce(WiezienieConsts.Cutscenes.LucindaUseFormularz);
		else if (CurrentState != AdventureState.NPCSpawned && (item == AdventureItemType.Burak || item == AdventureItemType.Cebula))
			CutsceneScript.PlayCutsceneOnce(WiezienieConsts.Cutscenes.LucindaUseWarzywo);
		else
			CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.KretesNoCanDo);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location == ItemLocation)
			InitNPC(WiezienieConsts.Objects.LucindaObject, WiezienieConsts.Objects.lucindaStart);
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
