/// <summary>
/// A thing lying in a location that Kretes takes (RynekPiesos, PlakatRynek, PlakatSerowy; the screws,
/// SrubkaBase): it lies there from the start of episode 2; clicked, it plays its cutscene (for the
/// screws only a look); the take cutscene fires the class's Take trigger, and it leaves the scene
/// (for the inventory bar, where the class is carried itself).
/// </summary>
public abstract class PrzedmiotDoWzieciaBase : AdventureItem
{
	/// <summary>
	/// Its collider and the cutscene it plays when clicked (the location's *Consts).
	/// </summary>
	private readonly int przedmiotCollider;
	private readonly int useCutscene;

	protected PrzedmiotDoWzieciaBase(Location location, AdventureItemType item, int[] uiFrames, int przedmiotCollider, int useCutscene)
		: base(location, item, ObjectType.Item, AdventureItemFlags.CanHighlight, uiFrames)
	{
		this.przedmiotCollider = przedmiotCollider;
		this.useCutscene = useCutscene;
	}

	protected PrzedmiotDoWzieciaBase(GameBinaryReader reader, int przedmiotCollider, int useCutscene)
		: base(reader)
	{
		this.przedmiotCollider = przedmiotCollider;
		this.useCutscene = useCutscene;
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
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(useCutscene);
	}

	/// <summary>
	/// Lying in the scene until taken; a taken one is not there on entry or after a load.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ObserverCollider przedmiot = ManagerScript.CurrentScene.Colliders[przedmiotCollider];
		if (CurrentState != AdventureState.ItemSpawned)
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
