using UnityEngine;

/// <summary>
/// A coconut of the village (Kokos1Wioska, Kokos2Wioska; the items' own classes are not here;
/// written from the village's cutscenes). It lies there until Reksio takes it (its take cutscene
/// fires the class's Take trigger: it leaves the scene for the bar). Used on the puffball,
/// PurchawaWioska picks its use cutscene, which fires the class's Use trigger and takes it off the
/// bar, and from then on it shows there (its puffball object). Anything else Reksio cannot do with it.
/// </summary>
public abstract class KokosWioska : PrzedmiotDoWzieciaBase
{
	/// <summary>
	/// Its take cutscene (WioskaConsts.Cutscenes) and its object on the puffball (WioskaConsts.Objects).
	/// </summary>
	private readonly int takeCutscene;
	private readonly int onPuffball;

	// The bar button's frame (the art's numbering is not here); its collider (WioskaConsts.Colliders).
	protected KokosWioska(AdventureItemType item, int takeCutscene, int onPuffball, int itemCollider)
		: base(Location.Wioska, item, new int[] { 0 }, itemCollider)
	{
		this.takeCutscene = takeCutscene;
		this.onPuffball = onPuffball;
	}

	protected KokosWioska(GameBinaryReader reader, int takeCutscene, int onPuffball, int itemCollider)
		: base(reader, itemCollider)
	{
		this.takeCutscene = takeCutscene;
		this.onPuffball = onPuffball;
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
	/// Lying in the village until taken.
	/// </summary>
	protected override bool Lezy()
	{
		return CurrentState == AdventureState.ItemSpawned;
	}

	/// <summary>
	/// Once put against the puffball it shows there, on entry and after a load.
	/// </summary>
	protected override void PokazUzyty()
	{
		ManagerScript.CurrentScene.SceneObjects[onPuffball].SetActiveRecursively(CurrentState == AdventureState.ItemFinished);
	}
}
