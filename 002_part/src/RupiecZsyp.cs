/// <summary>
/// A piece of junk lying in the chute (BeczkaZsyp, MiskaZsyp, Narta1Zsyp, Narta2Zsyp, Sedes1Zsyp,
/// Sedes2Zsyp, PralkaZsyp; the items' own classes are not here; written from the scene's
/// cutscenes): Reksio takes it (its take cutscene fires the class's Take trigger and puts it on the
/// bar). Nothing can be used with it while it lies there.
/// </summary>
public abstract class RupiecZsyp : AdventureItem
{
	/// <summary>
	/// Its collider (ZsypConsts.Colliders) and take cutscene (ZsypConsts.Cutscenes).
	/// </summary>
	private readonly int itemCollider;
	private readonly int takeCutscene;

	// The bar button's frame (the art's numbering is not here).
	protected RupiecZsyp(AdventureItemType item, int itemCollider, int takeCutscene)
		: base(Location.Zsyp, item, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
		this.itemCollider = itemCollider;
		this.takeCutscene = takeCutscene;
	}

	protected RupiecZsyp(GameBinaryReader reader, int itemCollider, int takeCutscene)
		: base(reader)
	{
		this.itemCollider = itemCollider;
		this.takeCutscene = takeCutscene;
	}

	/// <summary>
	/// Called by the class's Take transition.
	/// </summary>
	protected void TakeFromScene()
	{
		SetActive(false);
		DetachObject();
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

	/// <summary>
	/// Lying in the chute until taken; a taken one is not there on entry or after a load.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ObserverCollider collider = ManagerScript.CurrentScene.Colliders[itemCollider];
		if (CurrentState != AdventureState.ItemNotSpawnedYet)
		{
			collider.gameObject.SetActiveRecursively(false);
			return;
		}
		AddGraphicsObjects(collider);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
