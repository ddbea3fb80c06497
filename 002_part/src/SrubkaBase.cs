/// <summary>
/// A screw that Kretes gets out with the screwdriver (SrubkaPSB in front of the mayor's seat,
/// WiezienieSrubki in the prison wall, RynekSrubki at the market): by hand he only gets its look
/// cutscene; with the screwdriver its take cutscene gives the screws (Srubki) and fires the
/// class's Take trigger, and it leaves the scene. It spawns with episode 2.
/// See PrzedmiotOdEpizodu2.
/// </summary>
public abstract class SrubkaBase : PrzedmiotOdEpizodu2
{
	/// <summary>
	/// Its cutscene with the screwdriver (the location's *Consts).
	/// </summary>
	private readonly int takeCutscene;

	protected SrubkaBase(Location location, AdventureItemType item, int srubkaCollider, int lookCutscene, int takeCutscene)
		: base(location, item, null, srubkaCollider, lookCutscene)
	{
		this.takeCutscene = takeCutscene;
	}

	protected SrubkaBase(GameBinaryReader reader, int srubkaCollider, int lookCutscene, int takeCutscene)
		: base(reader, srubkaCollider, lookCutscene)
	{
		this.takeCutscene = takeCutscene;
	}

	[Verb(AdventureVerb.UseWith, AdventureState.ItemSpawned)]
	public void Odkrec(VerbEventArgs args)
	{
		if (args.UseWith != null && args.UseWith.Item == AdventureItemType.Srubokret)
			CutsceneScript.PlayCutsceneOnce(takeCutscene);
		else
			CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.KretesNoCanDo);
	}
}
