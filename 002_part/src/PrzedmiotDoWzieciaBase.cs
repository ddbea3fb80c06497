/// <summary>
/// A thing lying in a location that the hero takes (the chute's junk, RupiecZsyp; the dump's
/// things, RzeczWysypisko; the market's things and the screws, PrzedmiotOdEpizodu2; the snake's
/// tentacle pieces, Macka; the village's coconuts, KokosWioska; the cave's load for the elephant,
/// LadunekSloniaGrota): the take cutscene fires the class's Take trigger, and it leaves the
/// scene (for the inventory bar, where the class is carried itself).
/// </summary>
public abstract class PrzedmiotDoWzieciaBase : AdventureItem
{
	/// <summary>
	/// Its collider (the location's *Consts).
	/// </summary>
	private readonly int przedmiotCollider;

	protected PrzedmiotDoWzieciaBase(Location location, AdventureItemType item, int[] uiFrames, int przedmiotCollider)
		: base(location, item, ObjectType.Item, AdventureItemFlags.CanHighlight, uiFrames)
	{
		this.przedmiotCollider = przedmiotCollider;
	}

	protected PrzedmiotDoWzieciaBase(GameBinaryReader reader, int przedmiotCollider)
		: base(reader)
	{
		this.przedmiotCollider = przedmiotCollider;
	}

	/// <summary>
	/// Whether it lies in the scene in its current state (untaken: ItemNotSpawnedYet here).
	/// </summary>
	protected virtual bool Lezy()
	{
		return CurrentState == AdventureState.ItemNotSpawnedYet;
	}

	/// <summary>
	/// On entering its location, before it is laid in the scene or hidden: what shows it used.
	/// </summary>
	protected virtual void PokazUzyty()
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

	/// <summary>
	/// Lying in the scene until taken; a taken one is not there on entry or after a load.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		PokazUzyty();
		ObserverCollider przedmiot = ManagerScript.CurrentScene.Colliders[przedmiotCollider];
		if (!Lezy())
		{
			przedmiot.gameObject.SetActiveRecursively(false);
			return;
		}
		AddGraphicsObjects(przedmiot);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
