/// <summary>
/// The thing at the market that Kretes only remarks on (the item's own class is not here; written
/// from the scene's cutscene aidem).
/// See ObiektRynkuBase.
/// </summary>
[AdventureItem(AdventureItemType.Aidem)]
public class Aidem : ObiektRynkuBase
{
	public Aidem()
		: base(AdventureItemType.Aidem, RynekConsts.Colliders.aidem)
	{
	}

	public Aidem(GameBinaryReader reader) : base(reader, RynekConsts.Colliders.aidem) { }

	[Verb(AdventureVerb.Use, AdventureState.Any)]
	public void Ogladaj(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.aidem);
	}
}
