using UnityEngine;

/// <summary>
/// A coconut of the village (Kokos1Wioska, Kokos2Wioska; the items' own classes are not here;
/// written from the village's cutscenes). It lies there until Reksio takes it (its take cutscene
/// fires the class's Take trigger: it leaves the scene for the bar). Used on the puffball,
/// PurchawaWioska picks its use cutscene, which fires the class's Use trigger and takes it off the
/// bar, and from then on it shows there (its puffball object). Anything else Reksio cannot do with it.
/// </summary>
public abstract class KokosWioska : AdventureItem
{
	/// <summary>
	/// Its take cutscene (WioskaConsts.Cutscenes), its object on the puffball (WioskaConsts.Objects)
	/// and its collider (WioskaConsts.Colliders).
	/// </summary>
	private readonly int takeCutscene;
	private readonly int onPuffball;
	private readonly int itemCollider;

	// The bar button's frame (the art's numbering is not here).
	protected KokosWioska(AdventureItemType item, int takeCutscene, int onPuffball, int itemCollider)
		: base(Location.Wioska, item, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
		this.takeCutscene = takeCutscene;
		this.onPuffball = onPuffball;
		this.itemCollider = itemCollider;
	}

	protected KokosWioska(GameBinaryReader reader, int takeCutscene, int onPuffball, int itemCollider)
		: base(reader)
	{
		this.takeCutscene = takeCutscene;
		this.onPuffball = onPuffball;
		this.itemCollider = itemCollider;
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
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(takeCutscene);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void DontUseWith(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.ReksioNoCanDo);
	}

	/// <summary>
	/// Lying in the village until taken; once put against the puffball it shows there, on entry and
	/// after a load.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		BaseAdventureScene scene = ManagerScript.CurrentScene;
		scene.SceneObjects[onPuffball].SetActiveRecursively(CurrentState == AdventureState.ItemFinished);
		ObserverCollider kokos = scene.Colliders[itemCollider];
		if (CurrentState != AdventureState.ItemSpawned)
		{
			kokos.gameObject.SetActiveRecursively(false);
			return;
		}
		AddGraphicsObjects(kokos);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
