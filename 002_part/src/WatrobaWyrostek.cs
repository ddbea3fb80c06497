using UnityEngine;

/// <summary>
/// One palp of the snake's liver (WatrobaWyrostek1..4 differ only in their palp's collider and touch
/// cutscene). Using it plays Reksio's touch cutscene, which ends by calling HitLiverPalp: the liver
/// script animates the palp and checks the touch order of the liver game. It spawns with episode
/// four and is finished when the liver game is solved.
/// </summary>
public abstract class WatrobaWyrostek : AdventureItem
{
	/// <summary>
	/// Set only while the player is in this item's location.
	/// </summary>
	private LiverScript liverScript;

	/// <summary>
	/// The palp's collider (WWConsts.Colliders) and Reksio's cutscene touching it (WWConsts.Cutscenes).
	/// </summary>
	private readonly int palpCollider;
	private readonly int touchCutscene;

	protected WatrobaWyrostek(AdventureItemType item, int palpCollider, int touchCutscene)
		: base(Location.WnetrzeWeza, item, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
		this.palpCollider = palpCollider;
		this.touchCutscene = touchCutscene;
	}

	protected WatrobaWyrostek(GameBinaryReader reader, int palpCollider, int touchCutscene)
		: base(reader)
	{
		this.palpCollider = palpCollider;
		this.touchCutscene = touchCutscene;
	}

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode4, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_LiverGameFinished, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args) {}

	/// <summary>
	/// The liver game is on from Reksio's coming into the acid chamber through the stomach's door
	/// (its passage fires Verb_MackaSrodek_1_Use) until it is solved, on entry and after a load too.
	/// </summary>
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_MackaSrodek_1_Use, AdventureState.ItemSpawned)]
	public void GraWatroby(StateEventArgs args)
	{
		liverScript.PlayLiverGame = true;
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void ItemSpawnedUse(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(touchCutscene);
	}

	/// <summary>
	/// Needs the player to be in the location, since liverScript is null otherwise.
	/// </summary>
	public void HitLiverPalp()
	{
		liverScript.AnimLivelPalp(ManagerScript.CurrentScene.Colliders[palpCollider].GetComponent(typeof(Animation2D)) as Animation2D);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[palpCollider]);
		liverScript = ManagerScript.CurrentScene.SceneObjects[WWConsts.Objects.LiverScript].GetComponent(typeof(LiverScript)) as LiverScript;
		if (CurrentState == AdventureState.ItemSpawned && ManagerScript.TriggerEnabled(AdventureTrigger.Verb_MackaSrodek_1_Use))
			liverScript.PlayLiverGame = true;
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		liverScript = null;
		DetachObject();
		CleanObject();
	}
}
