/// <summary>
/// The poster at the dump (the item's own class is not here; written from the scene's cutscenes):
/// Kretes takes it (plakat_take fires Verb_PlakatWysypiskoUse and puts it on the bar). See
/// RzeczWysypisko.
/// </summary>
[AdventureItem(AdventureItemType.PlakatWysypisko)]
public class PlakatWysypisko : RzeczWysypisko
{
	public PlakatWysypisko()
		: base(AdventureItemType.PlakatWysypisko, WysypiskoConsts.Colliders.plakat)
	{
	}

	public PlakatWysypisko(GameBinaryReader reader) : base(reader, WysypiskoConsts.Colliders.plakat) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_PlakatWysypiskoUse, AdventureState.ItemTaken)]
	public void Wziety(StateEventArgs args)
	{
		TakeFromScene();
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemNotSpawnedYet)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WysypiskoConsts.Cutscenes.plakat_take);
	}
}
