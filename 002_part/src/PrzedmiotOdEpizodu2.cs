/// <summary>
/// A thing lying in a location that Kretes takes (RynekPiesos, PlakatRynek, PlakatSerowy; the screws,
/// SrubkaBase): it lies there from the start of episode 2; clicked, it plays its cutscene (for the
/// screws only a look). See PrzedmiotDoWzieciaBase.
/// </summary>
public abstract class PrzedmiotOdEpizodu2 : PrzedmiotDoWzieciaBase
{
	/// <summary>
	/// The cutscene it plays when clicked (the location's *Consts).
	/// </summary>
	private readonly int useCutscene;

	protected PrzedmiotOdEpizodu2(Location location, AdventureItemType item, int[] uiFrames, int przedmiotCollider, int useCutscene)
		: base(location, item, uiFrames, przedmiotCollider)
	{
		this.useCutscene = useCutscene;
	}

	protected PrzedmiotOdEpizodu2(GameBinaryReader reader, int przedmiotCollider, int useCutscene)
		: base(reader, przedmiotCollider)
	{
		this.useCutscene = useCutscene;
	}

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode2, AdventureState.ItemSpawned)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	protected override bool Lezy()
	{
		return CurrentState == AdventureState.ItemSpawned;
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(useCutscene);
	}
}
