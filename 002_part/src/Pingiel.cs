using UnityEngine;

/// <summary>
/// Pingiel, who lives in the chute (the character's own class is not here; written from the
/// scene's cutscenes). Talked to, he says his first line (pingiel1); once Reksio has taken any of
/// the chute's junk the second talk plays (pingiel2: its lines are numbered after the takes'
/// comments, the first talk's before them). Nothing is given to him.
/// </summary>
[AdventureItem(AdventureItemType.Pingiel)]
public class Pingiel : StojacyNPCBase
{
	public Pingiel()
		: base(Location.Zsyp, AdventureItemType.Pingiel, ZsypConsts.Objects.PingielObject, ZsypConsts.Objects.pingielTalk)
	{
	}

	public Pingiel(GameBinaryReader reader) : base(reader, ZsypConsts.Objects.PingielObject, ZsypConsts.Objects.pingielTalk) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_BeczkaZsypTake, AdventureState.ItemState1)]
	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_MiskaZsypTake, AdventureState.ItemState1)]
	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_Narta1ZsypTake, AdventureState.ItemState1)]
	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_Narta2ZsypTake, AdventureState.ItemState1)]
	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_Sedes1ZsypTake, AdventureState.ItemState1)]
	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_Sedes2ZsypTake, AdventureState.ItemState1)]
	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_PralkaZsypTake, AdventureState.ItemState1)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemNotSpawnedYet)]
	public void Talk1(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(ZsypConsts.Cutscenes.pingiel1);
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemState1)]
	public void Talk2(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(ZsypConsts.Cutscenes.pingiel2);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void DontUseWith(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.ReksioNoCanDo);
	}
}
