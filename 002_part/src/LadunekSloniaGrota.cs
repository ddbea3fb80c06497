using UnityEngine;

/// <summary>
/// A thing in the snake's cave that is loaded onto the elephant (Beczka1Grota, Beczka2Grota,
/// RuraGrota, MiotlaGrota, Talerz1Grota, Talerz2Grota; the items' own classes are not here; written
/// from the cave's cutscenes). It lies there until Reksio takes it (its take cutscene fires the
/// class's Take trigger: it leaves the scene for the inventory bar); used on the elephant it is
/// loaded onto it (the elephant picks the cutscene, which fires the class's Use trigger). Anything
/// else Reksio cannot do with it.
/// </summary>
public abstract class LadunekSloniaGrota : PrzedmiotDoWzieciaBase
{
	/// <summary>
	/// Its take cutscene (GrotaWezaConsts), and the scene objects that show it loaded: its part on
	/// the elephant and, for some, its blocker.
	/// </summary>
	private readonly int takeCutscene;
	private readonly int[] loadedObjects;

	// The bar button's frame (the art's numbering is not here); its collider (GrotaWezaConsts).
	protected LadunekSloniaGrota(AdventureItemType item, int itemCollider, int takeCutscene, params int[] loadedObjects)
		: base(Location.GrotaWeza, item, new int[] { 0 }, itemCollider)
	{
		this.takeCutscene = takeCutscene;
		this.loadedObjects = loadedObjects;
	}

	protected LadunekSloniaGrota(GameBinaryReader reader, int itemCollider, int takeCutscene, params int[] loadedObjects)
		: base(reader, itemCollider)
	{
		this.takeCutscene = takeCutscene;
		this.loadedObjects = loadedObjects;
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
	/// Lying in the scene until taken.
	/// </summary>
	protected override bool Lezy()
	{
		return CurrentState == AdventureState.ItemSpawned;
	}

	/// <summary>
	/// Once loaded, its objects on the elephant show again on entry and after a load.
	/// </summary>
	protected override void PokazUzyty()
	{
		if (CurrentState == AdventureState.ItemFinished)
		{
			foreach (int loaded in loadedObjects)
				ManagerScript.CurrentScene.SceneObjects[loaded].SetActiveRecursively(true);
		}
	}
}
