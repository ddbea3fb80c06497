/// <summary>
/// The magnetic hook lying at the dump (Wysypisko). Kretes picks it up (haczyk_take fires
/// Verb_HaczykTake and finishes E2_HaczykTask): it leaves the scene for the inventory bar. At the
/// market it goes onto the fishing rod (Verb_RynekWedkaHaczykMix). See RzeczWysypisko.
/// </summary>
[AdventureItem(AdventureItemType.Haczyk)]
public class Haczyk : RzeczWysypisko
{
	public Haczyk()
		: base(AdventureItemType.Haczyk, WysypiskoConsts.Colliders.haczyk)
	{
	}

	public Haczyk(GameBinaryReader reader) : base(reader, WysypiskoConsts.Colliders.haczyk) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_HaczykTake, AdventureState.ItemTaken)]
	public void Wziety(StateEventArgs args)
	{
		TakeFromScene();
	}

	[Trigger(AdventureState.ItemTaken, AdventureTrigger.Verb_RynekWedkaHaczykMix, AdventureState.ItemUsed)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemNotSpawnedYet)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WysypiskoConsts.Cutscenes.haczyk_take);
	}
}
