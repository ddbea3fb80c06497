/// <summary>
/// The second window beside Lucinda's at the market (the item's own class is not here; written
/// from the scene's cutscenes): while her shutter is down Kretes speaks alone at it
/// (epizod2_okienko_talk_3); once she has opened it (LucindaRynek past ItemNotSpawnedYet) she
/// answers from hers (epizod2_okienko_talk_2).
/// See ObiektRynkuBase.
/// </summary>
[AdventureItem(AdventureItemType.OkienkoNr2)]
public class OkienkoNr2 : ObiektRynkuBase
{
	public OkienkoNr2()
		: base(AdventureItemType.OkienkoNr2, RynekConsts.Colliders.okienko2)
	{
	}

	public OkienkoNr2(GameBinaryReader reader) : base(reader, RynekConsts.Colliders.okienko2) { }

	[Verb(AdventureVerb.Use, AdventureState.Any)]
	public void Pukaj(VerbEventArgs args)
	{
		if (ManagerScript.FindItem(AdventureItemType.LucindaRynek).CurrentState == AdventureState.ItemNotSpawnedYet)
			CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_okienko_talk_3);
		else
			CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_okienko_talk_2);
	}
}
