/// <summary>
/// The well at the market (the item's own class is not here; written from the scene's
/// cutscenes). Kretes looks into it (epizod2_studzienka_talk_1); with the hook on its rod he
/// fishes the ID card out of it (epizod2_studzienka_useWedka_1 takes the hook, gives Legitymacja
/// and fires Verb_RynekLowiLegiytmacje), after which he only looks into it again.
/// </summary>
[AdventureItem(AdventureItemType.Studzienka)]
public class Studzienka : ObiektRynkuBase
{
	public Studzienka()
		: base(AdventureItemType.Studzienka, RynekConsts.Colliders.studzienka)
	{
	}

	public Studzienka(GameBinaryReader reader) : base(reader, RynekConsts.Colliders.studzienka) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_RynekLowiLegiytmacje, AdventureState.ItemUsed)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.Any)]
	public void Zajrzyj(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_studzienka_talk_1);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void Lowi(VerbEventArgs args)
	{
		if (args.UseWith != null && args.UseWith.Item == AdventureItemType.Haczyk && CurrentState == AdventureState.ItemNotSpawnedYet)
			CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_studzienka_useWedka_1);
		else
			CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.KretesNoCanDo);
	}
}
