/// <summary>
/// A piece of junk lying in the chute (BeczkaZsyp, MiskaZsyp, Narta1Zsyp, Narta2Zsyp, Sedes1Zsyp,
/// Sedes2Zsyp, PralkaZsyp; the items' own classes are not here; written from the scene's
/// cutscenes): Reksio takes it (its take cutscene fires the class's Take trigger and puts it on the
/// bar). Nothing can be used with it while it lies there.
/// </summary>
public abstract class RupiecZsyp : PrzedmiotDoWzieciaBase
{
	/// <summary>
	/// Its take cutscene (ZsypConsts.Cutscenes).
	/// </summary>
	private readonly int takeCutscene;

	// The bar button's frame (the art's numbering is not here).
	protected RupiecZsyp(AdventureItemType item, int itemCollider, int takeCutscene)
		: base(Location.Zsyp, item, new int[] { 0 }, itemCollider)
	{
		this.takeCutscene = takeCutscene;
	}

	protected RupiecZsyp(GameBinaryReader reader, int itemCollider, int takeCutscene)
		: base(reader, itemCollider)
	{
		this.takeCutscene = takeCutscene;
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemNotSpawnedYet)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(takeCutscene);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.ItemNotSpawnedYet)]
	public void DontUseWith(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.ReksioNoCanDo);
	}
}
