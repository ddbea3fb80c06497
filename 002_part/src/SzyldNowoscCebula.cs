/// <summary>
/// The "new: onion" sign at Bianca's stall (the item's own class is not here; written from the
/// scene's cutscenes): it is up from the start of episode 3, and asked about it Bianca explains it
/// (epizod3_szyld_talk_1 fires Verb_E3_BinacaMowiSzyld).
/// See ObiektRynkuBase.
/// </summary>
[AdventureItem(AdventureItemType.SzyldNowoscCebula)]
public class SzyldNowoscCebula : ObiektRynkuBase
{
	public SzyldNowoscCebula()
		: base(AdventureItemType.SzyldNowoscCebula, RynekConsts.Colliders.szyld)
	{
	}

	public SzyldNowoscCebula(GameBinaryReader reader) : base(reader, RynekConsts.Colliders.szyld) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode3, AdventureState.ItemSpawned)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Pytaj(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod3_szyld_talk_1);
	}
}
