using UnityEngine;

/// <summary>
/// A thing in the snake's cave that is loaded onto the elephant (Beczka1Grota, Beczka2Grota,
/// RuraGrota, MiotlaGrota, Talerz1Grota, Talerz2Grota; the items' own classes are not here; written
/// from the cave's cutscenes). It lies there until Reksio takes it (its take cutscene fires the
/// class's Take trigger: it leaves the scene for the inventory bar); used on the elephant it is
/// loaded onto it (the elephant picks the cutscene, which fires the class's Use trigger). Anything
/// else Reksio cannot do with it.
/// </summary>
public abstract class LadunekSloniaGrota : AdventureItem
{
	/// <summary>
	/// Its collider and take cutscene (GrotaWezaConsts), and the scene objects that show it loaded:
	/// its part on the elephant and, for some, its blocker.
	/// </summary>
	private readonly int itemCollider;
	private readonly int takeCutscene;
	private readonly int[] loadedObjects;

	// The bar button's frame (the art's numbering is not here).
	protected LadunekSloniaGrota(AdventureItemType item, int itemCollider, int takeCutscene, params int[] loadedObjects)
		: base(Location.GrotaWeza, item, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
		this.itemCollider = itemCollider;
		this.takeCutscene = takeCutscene;
		this.loadedObjects = loadedObjects;
	}

	protected LadunekSloniaGrota(GameBinaryReader reader, int itemCollider, int takeCutscene, params int[] loadedObjects)
		: base(reader)
	{
		this.itemCollider = itemCollider;
		this.takeCutscene = takeCutscene;
		this.loadedObjects = loadedObjects;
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
	/// Lying in the scene until taken; once loaded, its objects on the elephant show again on entry
	/// and after a load.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ObserverCollider item = ManagerScript.CurrentScene.Colliders[itemCollider];
		if (CurrentState == AdventureState.ItemFinished)
		{
			foreach (int loaded in loadedObjects)
				ManagerScript.CurrentScene.SceneObjects[loaded].SetActiveRecursively(true);
		}
		if (CurrentState != AdventureState.ItemSpawned)
		{
			item.gameObject.SetActiveRecursively(false);
			return;
		}
		AddGraphicsObjects(item);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
