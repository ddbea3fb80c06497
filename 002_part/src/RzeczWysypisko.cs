/// <summary>
/// A thing at the dump (Wysypisko) that Kretes takes (Haczyk, PlakatWysypisko, Sprej,
/// ZnakWysypisko): its take cutscene fires the class's Take trigger and puts it on the bar; it
/// leaves the scene.
/// </summary>
public abstract class RzeczWysypisko : AdventureItem
{
	/// <summary>
	/// Its collider (WysypiskoConsts.Colliders).
	/// </summary>
	private readonly int itemCollider;

	// The bar button's frame (the art's numbering is not here).
	protected RzeczWysypisko(AdventureItemType item, int itemCollider)
		: base(Location.Wysypisko, item, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
		this.itemCollider = itemCollider;
	}

	protected RzeczWysypisko(GameBinaryReader reader, int itemCollider)
		: base(reader)
	{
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

	/// <summary>
	/// At the dump until taken; a taken one is not there on entry or after a load.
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
