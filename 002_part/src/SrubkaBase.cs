/// <summary>
/// A screw that Kretes gets out with the screwdriver (SrubkaPSB in front of the mayor's seat,
/// WiezienieSrubki in the prison wall): by hand he only gets its look cutscene; with the
/// screwdriver its take cutscene gives the screws (Srubki) and fires the class's Take trigger, and
/// it leaves the scene. It spawns with episode 2.
/// </summary>
public abstract class SrubkaBase : AdventureItem
{
	/// <summary>
	/// Its collider and its cutscenes by hand and with the screwdriver (the location's *Consts).
	/// </summary>
	private readonly int srubkaCollider;
	private readonly int lookCutscene;
	private readonly int takeCutscene;

	protected SrubkaBase(Location location, AdventureItemType item, int srubkaCollider, int lookCutscene, int takeCutscene)
		: base(location, item, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
		this.srubkaCollider = srubkaCollider;
		this.lookCutscene = lookCutscene;
		this.takeCutscene = takeCutscene;
	}

	protected SrubkaBase(GameBinaryReader reader, int srubkaCollider, int lookCutscene, int takeCutscene)
		: base(reader)
	{
		this.srubkaCollider = srubkaCollider;
		this.lookCutscene = lookCutscene;
		this.takeCutscene = takeCutscene;
	}

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode2, AdventureState.ItemSpawned)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	/// <summary>
	/// Called by the class's Take transition.
	/// </summary>
	protected void TakeFromScene()
	{
		SetActive(false);
		DetachObject();
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Ogladaj(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(lookCutscene);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.ItemSpawned)]
	public void Odkrec(VerbEventArgs args)
	{
		if (args.UseWith != null && args.UseWith.Item == AdventureItemType.Srubokret)
			CutsceneScript.PlayCutsceneOnce(takeCutscene);
		else
			CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.KretesNoCanDo);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ObserverCollider srubka = ManagerScript.CurrentScene.Colliders[srubkaCollider];
		if (CurrentState != AdventureState.ItemSpawned)
		{
			srubka.gameObject.SetActiveRecursively(false);
			return;
		}
		AddGraphicsObjects(srubka);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
