/// <summary>
/// The spray can at the dump (the item's own class is not here; written from the scenes'
/// cutscenes): Kretes takes it (sprej_take fires Verb_SprejUse and puts it on the bar), until he
/// puts it at the prison wall. See RzeczWysypisko.
/// </summary>
[AdventureItem(AdventureItemType.Sprej)]
public class Sprej : RzeczWysypisko
{
	public Sprej()
		: base(AdventureItemType.Sprej, WysypiskoConsts.Colliders.sprej)
	{
	}

	public Sprej(GameBinaryReader reader) : base(reader, WysypiskoConsts.Colliders.sprej) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_SprejUse, AdventureState.ItemTaken)]
	public void Wziety(StateEventArgs args)
	{
		TakeFromScene();
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemNotSpawnedYet)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WysypiskoConsts.Cutscenes.sprej_take);
	}
}
