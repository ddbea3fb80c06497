/// <summary>
/// A thing that Kretes only looks at where it stands (KarabinPiwnica2, RudolfPiwnica2,
/// SpodekPiwnica2, TorturyPiwnica2, ZlotoPiwnica2 in the second cellar, WiBatmole in the prison;
/// the items' own classes are not here; written from the scenes' cutscenes): clicked, it plays its
/// look cutscene, in which he walks up and says his line; the cutscene sets nothing, so the look
/// can be repeated.
/// </summary>
public abstract class OgladanyPrzedmiotBase : AdventureItem
{
	/// <summary>
	/// Its collider and look cutscene (the location's *Consts).
	/// </summary>
	private readonly int itemCollider;
	private readonly int lookCutscene;

	protected OgladanyPrzedmiotBase(Location location, AdventureItemType item, int itemCollider, int lookCutscene)
		: base(location, item, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
		this.itemCollider = itemCollider;
		this.lookCutscene = lookCutscene;
	}

	protected OgladanyPrzedmiotBase(GameBinaryReader reader, int itemCollider, int lookCutscene)
		: base(reader)
	{
		this.itemCollider = itemCollider;
		this.lookCutscene = lookCutscene;
	}

	[Verb(AdventureVerb.Use, AdventureState.Any)]
	public void Obejrzyj(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(lookCutscene);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[itemCollider]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
