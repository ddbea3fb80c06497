using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The first good growth in the snake's throat, like WazWyrostekDobry2-4 (Items_WazWnetrze.cs):
/// holding it keeps Reksio from being pushed back by the snake's burps. The scene also stops the
/// throat game through this growth (StopThoratGame) when Reksio leaves the throat.
/// </summary>
[AdventureItem(AdventureItemType.Wyrostek_Dobry_1)]
public class WazWyrostekDobry1 : AdventureItem
{
	/// <summary>
	/// Set only while the player is in this item's location.
	/// </summary>
	private ThroatScript throatScript;

	public WazWyrostekDobry1()
		: base(
			Location.WnetrzeWeza,
			AdventureItemType.Wyrostek_Dobry_1,
			ObjectType.Item,
			AdventureItemFlags.CanHighlight)
	{
	}

	public WazWyrostekDobry1(GameBinaryReader reader)
		: base(reader)
	{
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
	}

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode4, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_ThroatGameFinished, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args) {}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void ItemSpawnedUse(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WWConsts.Cutscenes.WyrostekDobry1Hold);
	}

	/// <summary>
	/// Only on the transition into ItemFinished. InitItem covers loads and later visits.
	/// </summary>
	[State(AdventureState.ItemFinished, StateMode.Enter)]
	public void DisableCollider(StateEventArgs args)
	{
		GraphicsObjects[0].gameObject.layer = 4;
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location == ItemLocation)
			InitItem();
	}

	/// <summary>
	/// Valid only between entering and leaving the location. Otherwise throatScript is null.
	/// </summary>
	public void HoldRex()
	{
		throatScript.HoldRex();
	}

	/// <summary>
	/// Ends the burps of the throat game; outside the throat there is nothing to stop.
	/// </summary>
	public void StopThoratGame()
	{
		if (throatScript != null)
			throatScript.StopBurp();
	}

	/// <summary>
	/// The collider is registered before the layer check that indexes it.
	/// </summary>
	private void InitItem()
	{
		AddGraphicsObjects(new ObserverCollider[] {
			ManagerScript.CurrentScene.Colliders[WWConsts.Colliders.WyrostekDobry1]
		});
		throatScript = ManagerScript.CurrentScene.SceneObjects[WWConsts.Objects.ThroatScript].GetComponent(typeof(ThroatScript)) as ThroatScript;
		AttachObject();

		if (CurrentState == AdventureState.ItemFinished)
			GraphicsObjects[0].gameObject.layer = 4;
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		throatScript = null;
		DetachObject();
		CleanObject();
	}

	/// <summary>
	/// The marker logic is identical in every growth, so a change to placement must be made in all
	/// of them.
	/// </summary>
	public override bool CreateHintUI(List<Animation2D> anns)
	{
		if (GraphicsObjects == null || GraphicsObjects.Length == 0)
			return false;

		int initialAnnsCount = anns.Count;
		UnityEngine.Object prefab = ManagerScript.HintPrefabs[HintGizmo];
		for (int i = 0; i < GraphicsObjects.Length; i++)
		{
			if (!IsHintObjectVisible(GraphicsObjects[i]))
				continue;

			Vector3 pos = GraphicsObjects[i].transform.position;
			GameObject gizmo = UnityEngine.Object.Instantiate(prefab, pos, ManagerScript.Swiat2D.transform.localRotation) as GameObject;
			gizmo.transform.Translate(HintUILocalPositionDelta);
			pos = gizmo.transform.localPosition;
			Bounds objBounds = GraphicsObjects[i].collider.bounds;
			if ((ItemFlags & AdventureItemFlags.DownHalfY) == AdventureItemFlags.DownHalfY)
				pos.y -= objBounds.size.y / 2f;
			if ((ItemFlags & AdventureItemFlags.UpHalfY) == AdventureItemFlags.UpHalfY)
				pos.y += objBounds.size.y / 2f;
			if ((ItemFlags & AdventureItemFlags.LeftHalfX) == AdventureItemFlags.LeftHalfX)
				pos.x -= objBounds.size.x / 2f;
			if ((ItemFlags & AdventureItemFlags.RightHalfX) == AdventureItemFlags.RightHalfX)
				pos.x += objBounds.size.x / 2f;
			gizmo.transform.localPosition = pos;
			gizmo.transform.localScale = new Vector3(0f, 0f, 1f);
			gizmo.transform.parent = GraphicsObjects[i].transform;
			anns.Add(gizmo.GetComponent(typeof(Animation2D)) as Animation2D);
		}
		return anns.Count > initialAnnsCount;
	}
}
