/// <summary>
/// The road sign stuck in the ground at the dump (the item's own class is not here; written from
/// the scenes' cutscenes). Until Kretes has looked at the prison wall that he needs it for
/// (ScianaWiezienie after its first look, where the sign is put) he only comments on it
/// (znak_use); then he pulls it out (znak_take fires Verb_ZnakDrogowyUse and puts it on the bar).
/// See RzeczWysypisko.
/// </summary>
[AdventureItem(AdventureItemType.ZnakWysypisko)]
public class ZnakWysypisko : RzeczWysypisko
{
	public ZnakWysypisko()
		: base(AdventureItemType.ZnakWysypisko, WysypiskoConsts.Colliders.znak)
	{
	}

	public ZnakWysypisko(GameBinaryReader reader) : base(reader, WysypiskoConsts.Colliders.znak) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_ZnakDrogowyUse, AdventureState.ItemTaken)]
	public void Wyrwany(StateEventArgs args)
	{
		TakeFromScene();
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemNotSpawnedYet)]
	public void Wyrwij(VerbEventArgs args)
	{
		if (ManagerScript.CheckItemState(AdventureItemType.ScianaWiezienie, AdventureState.Epizod3ItemScianaWiezienieTalk1Finished))
			CutsceneScript.PlayCutsceneOnce(WysypiskoConsts.Cutscenes.znak_take);
		else
			CutsceneScript.PlayCutsceneOnce(WysypiskoConsts.Cutscenes.znak_use);
	}
}
