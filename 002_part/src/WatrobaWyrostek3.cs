using UnityEngine;

/// <summary>
/// Palp 3 of the snake's liver. Using it plays Reksio's touch cutscene, which ends by calling
/// HitLiverPalp: the liver script animates the palp and checks the touch order of the liver game.
/// It spawns with episode four and is finished when the liver game is solved.
/// </summary>
[AdventureItem(AdventureItemType.WatrobaWyrostek3)]
public class WatrobaWyrostek3 : AdventureItem
{
	/// <summary>
	/// Set only while the player is in this item's location.
	/// </summary>
	private LiverScript liverScript;

	public WatrobaWyrostek3()
		: base(Location.WnetrzeWeza, AdventureItemType.WatrobaWyrostek3, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public WatrobaWyrostek3(GameBinaryReader reader)
		: base(reader)
	{
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
	}

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode4, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_LiverGameFinished, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args) {}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void ItemSpawnedUse(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WWConsts.Cutscenes.WatrobaMacka3Touch);
	}

	/// <summary>
	/// Needs the player to be in the location, since liverScript is null otherwise.
	/// </summary>
	public void HitLiverPalp()
	{
		liverScript.AnimLivelPalp(ManagerScript.CurrentScene.Colliders[WWConsts.Colliders.WatrobaMacka3].GetComponent(typeof(Animation2D)) as Animation2D);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[WWConsts.Colliders.WatrobaMacka3]);
		liverScript = ManagerScript.CurrentScene.SceneObjects[WWConsts.Objects.LiverScript].GetComponent(typeof(LiverScript)) as LiverScript;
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
