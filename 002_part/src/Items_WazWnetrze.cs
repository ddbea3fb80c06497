/*
 * Defines seven adventure items in Location.WnetrzeWeza that all follow one pattern: three
 * Wyrostek_Dobry items (2 to 4) and four Wyrostek_Zly items (1 to 4). Each item moves from
 * ItemNotSpawnedYet to ItemSpawned on StartEpisode4, and from there to ItemFinished on
 * Verb_ThroatGameFinished. While it is spawned, Use plays that item's cutscene. Entering the
 * item's location binds its scene collider and the scene's ThroatScript, and leaving drops both,
 * so HoldRex and GrabBadNipple only work between those two calls. Once an item is finished, its
 * collider object is put on layer 4, both at the moment it finishes and on every later entry, and
 * CreateHintUI places hint gizmos on its visible graphics objects.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Dobry variant: HoldRex forwards to the scene's ThroatScript, and Use plays WyrostekDobry2Hold.
/// </summary>
[AdventureItem(AdventureItemType.Wyrostek_Dobry_2)]
public class WazWyrostekDobry2 : AdventureItem
{
	/// <summary>
	/// Looked up in InitItem and cleared in LeaveLocation. Write does not save it, so it is fetched
	/// again on each entry rather than restored from a save.
	/// </summary>
	private ThroatScript throatScript;

	public WazWyrostekDobry2()
		: base(
			Location.WnetrzeWeza,
			AdventureItemType.Wyrostek_Dobry_2,
			ObjectType.Item,
			AdventureItemFlags.CanHighlight)
	{
	}

	/// <summary>
	/// All saved state is read by the base class. This class adds no fields, which keeps it in step
	/// with Write.
	/// </summary>
	public WazWyrostekDobry2(GameBinaryReader reader)
		: base(reader)
	{
	}

	/// <summary>
	/// Writes only the base data, matching the reader constructor, so the two stay symmetric.
	/// </summary>
	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
	}

	/// <summary>
	/// The attributes declare the only two transitions for this item. The body is empty and adds no
	/// work of its own to either change.
	/// </summary>
	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode4, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_ThroatGameFinished, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args) {}

	/// <summary>
	/// Handled only in ItemSpawned. Before StartEpisode4 and after Verb_ThroatGameFinished, using
	/// the item does not reach this cutscene.
	/// </summary>
	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void ItemSpawnedUse(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WWConsts.Cutscenes.WyrostekDobry2Hold);
	}

	/// <summary>
	/// Runs on entering ItemFinished. GraphicsObjects[0] is the single collider added by InitItem,
	/// so the location must have been entered for this index to exist.
	/// </summary>
	[State(AdventureState.ItemFinished, StateMode.Enter)]
	public void DisableCollider(StateEventArgs args)
	{
		GraphicsObjects[0].gameObject.layer = 4;
	}

	/// <summary>
	/// Registered for any state, so an item that is not yet spawned or is already finished still
	/// binds its collider when its location is entered. Entering any other location is ignored.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location == ItemLocation)
			InitItem();
	}

	/// <summary>
	/// Needs InitItem to have run since the last LeaveLocation, because throatScript is null
	/// outside that window.
	/// </summary>
	public void HoldRex()
	{
		throatScript.HoldRex();
	}

	/// <summary>
	/// The collider and ThroatScript are looked up by key in the current scene each time, so
	/// references from an earlier visit are not reused.
	/// </summary>
	private void InitItem()
	{
		AddGraphicsObjects(new ObserverCollider[] {
			ManagerScript.CurrentScene.Colliders[WWConsts.Colliders.WyrostekDobry2]
		});
		throatScript = ManagerScript.CurrentScene.SceneObjects[WWConsts.Objects.ThroatScript].GetComponent(typeof(ThroatScript)) as ThroatScript;
		AttachObject();

		// DisableCollider is tied to entering ItemFinished, while this runs on every entry. An
		// item that finished on an earlier visit therefore gets layer 4 again on the collider just
		// fetched.
		if (CurrentState == AdventureState.ItemFinished)
			GraphicsObjects[0].gameObject.layer = 4;
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		// Dropping the reference ties HoldRex to the current visit. The next EnterLocation fetches
		// it again.
		throatScript = null;
		DetachObject();
		CleanObject();
	}

	/// <summary>
	/// Adds one hint gizmo to anns for each visible graphics object, and returns true only if at
	/// least one was added. With no graphics objects, for example before the location is entered,
	/// it returns false without touching anns.
	/// </summary>
	public override bool CreateHintUI(List<Animation2D> anns)
	{
		if (GraphicsObjects == null || GraphicsObjects.Length == 0)
			return false;

		// Comparing against the starting count lets callers pass a list that already holds other
		// items' gizmos.
		int initialAnnsCount = anns.Count;
		UnityEngine.Object prefab = ManagerScript.HintPrefabs[HintGizmo];
		for (int i = 0; i < GraphicsObjects.Length; i++)
		{
			// Hidden objects add nothing and do not count toward the result.
			if (!IsHintObjectVisible(GraphicsObjects[i]))
				continue;

			Vector3 pos = GraphicsObjects[i].transform.position;
			// Created with no parent at the object's world position, so its local position equals
			// that world position until it is parented below.
			GameObject gizmo = UnityEngine.Object.Instantiate(prefab, pos, ManagerScript.Swiat2D.transform.localRotation) as GameObject;
			// Translate works in the gizmo's own axes by default, so the delta is turned by the
			// Swiat2D local rotation given at creation.
			gizmo.transform.Translate(HintUILocalPositionDelta);
			pos = gizmo.transform.localPosition;
			// The flag offsets use the collider's world-space bounds. Example: bounds height 2
			// with DownHalfY set lowers the gizmo by 1, and DownHalfY together with UpHalfY cancel
			// out to no change.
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
			// Zero x and y scale collapses the gizmo to nothing in the plane, while z stays 1.
			gizmo.transform.localScale = new Vector3(0f, 0f, 1f);
			// Assigning parent keeps the world position just set. The gizmo then follows the
			// graphics object and is destroyed along with it.
			gizmo.transform.parent = GraphicsObjects[i].transform;
			anns.Add(gizmo.GetComponent(typeof(Animation2D)) as Animation2D);
		}
		return anns.Count > initialAnnsCount;
	}
}

/// <summary>
/// Same pattern as WazWyrostekDobry2, bound to collider WyrostekDobry3 and cutscene
/// WyrostekDobry3Hold.
/// </summary>
[AdventureItem(AdventureItemType.Wyrostek_Dobry_3)]
public class WazWyrostekDobry3 : AdventureItem
{
	private ThroatScript throatScript;

	public WazWyrostekDobry3()
		: base(
			Location.WnetrzeWeza,
			AdventureItemType.Wyrostek_Dobry_3,
			ObjectType.Item,
			AdventureItemFlags.CanHighlight)
	{
	}

	public WazWyrostekDobry3(GameBinaryReader reader)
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
		// The cutscene key is the only thing Use changes, and the item's state stays ItemSpawned.
		CutsceneScript.PlayCutsceneOnce(WWConsts.Cutscenes.WyrostekDobry3Hold);
	}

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

	public void HoldRex()
	{
		// Throws if called outside an entered visit, since throatScript is only set by InitItem.
		throatScript.HoldRex();
	}

	private void InitItem()
	{
		AddGraphicsObjects(new ObserverCollider[] {
			ManagerScript.CurrentScene.Colliders[WWConsts.Colliders.WyrostekDobry3]
		});
		// GetComponent with typeof and as yields the ThroatScript or null, so HoldRex depends on
		// the ThroatScript scene object carrying that component.
		throatScript = ManagerScript.CurrentScene.SceneObjects[WWConsts.Objects.ThroatScript].GetComponent(typeof(ThroatScript)) as ThroatScript;
		AttachObject();

		// Runs after AttachObject, so a finished item is attached first and then moved to layer 4.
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

	public override bool CreateHintUI(List<Animation2D> anns)
	{
		// A null or empty GraphicsObjects array, as after LeaveLocation's cleanup or before entry,
		// means no hint.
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

/// <summary>
/// Same pattern as WazWyrostekDobry2, bound to collider WyrostekDobry4 and cutscene
/// WyrostekDobry4Hold.
/// </summary>
[AdventureItem(AdventureItemType.Wyrostek_Dobry_4)]
public class WazWyrostekDobry4 : AdventureItem
{
	private ThroatScript throatScript;

	public WazWyrostekDobry4()
		: base(
			Location.WnetrzeWeza,
			AdventureItemType.Wyrostek_Dobry_4,
			ObjectType.Item,
			AdventureItemFlags.CanHighlight)
	{
	}

	public WazWyrostekDobry4(GameBinaryReader reader)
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
		// Plays WyrostekDobry4Hold. The move to ItemFinished comes only from
		// Verb_ThroatGameFinished, not from this handler.
		CutsceneScript.PlayCutsceneOnce(WWConsts.Cutscenes.WyrostekDobry4Hold);
	}

	[State(AdventureState.ItemFinished, StateMode.Enter)]
	public void DisableCollider(StateEventArgs args)
	{
		// Affects only GraphicsObjects[0]. InitItem registers exactly one collider, so nothing
		// else needs changing.
		GraphicsObjects[0].gameObject.layer = 4;
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		// ItemLocation comes from the base class and is WnetrzeWeza for this item, so other
		// locations skip InitItem.
		if (location == ItemLocation)
			InitItem();
	}

	public void HoldRex()
	{
		throatScript.HoldRex();
	}

	private void InitItem()
	{
		AddGraphicsObjects(new ObserverCollider[] {
			ManagerScript.CurrentScene.Colliders[WWConsts.Colliders.WyrostekDobry4]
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

	public override bool CreateHintUI(List<Animation2D> anns)
	{
		if (GraphicsObjects == null || GraphicsObjects.Length == 0)
			return false;

		int initialAnnsCount = anns.Count;
		// The prefab is chosen once by HintGizmo and reused for every object in the loop.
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
			// Parenting comes last, after position and scale, so the gizmo keeps the world
			// placement computed above.
			gizmo.transform.parent = GraphicsObjects[i].transform;
			anns.Add(gizmo.GetComponent(typeof(Animation2D)) as Animation2D);
		}
		return anns.Count > initialAnnsCount;
	}
}

/// <summary>
/// Zly variant: GrabBadNipple replaces HoldRex and hands ThroatScript the Animation2D on this
/// item's collider, and Use plays WyrostekZly1Grab.
/// </summary>
[AdventureItem(AdventureItemType.Wyrostek_Zly_1)]
public class WazWyrostekZly1 : AdventureItem
{
	private ThroatScript throatScript;

	public WazWyrostekZly1()
		: base(
			Location.WnetrzeWeza,
			AdventureItemType.Wyrostek_Zly_1,
			ObjectType.Item,
			AdventureItemFlags.CanHighlight)
	{
	}

	public WazWyrostekZly1(GameBinaryReader reader)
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
		// Like the Dobry items, Use is only wired in ItemSpawned, with a Grab cutscene instead of
		// a Hold one.
		CutsceneScript.PlayCutsceneOnce(WWConsts.Cutscenes.WyrostekZly1Grab);
	}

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
	/// Looks the collider up again by key rather than using GraphicsObjects[0], so it reads the
	/// current scene's object. throatScript must already be set by InitItem.
	/// </summary>
	public void GrabBadNipple()
	{
		throatScript.GrabBadNipple(ManagerScript.CurrentScene.Colliders[WWConsts.Colliders.WyrostekZly1].GetComponent(typeof(Animation2D)) as Animation2D);
	}

	private void InitItem()
	{
		// The same WyrostekZly1 collider is later read by GrabBadNipple for its Animation2D.
		AddGraphicsObjects(new ObserverCollider[] {
			ManagerScript.CurrentScene.Colliders[WWConsts.Colliders.WyrostekZly1]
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

/// <summary>
/// Same pattern as WazWyrostekZly1, bound to collider WyrostekZly2 and cutscene WyrostekZly2Grab.
/// </summary>
[AdventureItem(AdventureItemType.Wyrostek_Zly_2)]
public class WazWyrostekZly2 : AdventureItem
{
	private ThroatScript throatScript;

	public WazWyrostekZly2()
		: base(
			Location.WnetrzeWeza,
			AdventureItemType.Wyrostek_Zly_2,
			ObjectType.Item,
			AdventureItemFlags.CanHighlight)
	{
	}

	public WazWyrostekZly2(GameBinaryReader reader)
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
		CutsceneScript.PlayCutsceneOnce(WWConsts.Cutscenes.WyrostekZly2Grab);
	}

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

	public void GrabBadNipple()
	{
		// The Animation2D passed is null if the WyrostekZly2 collider has no such component. The
		// call itself needs throatScript to be set.
		throatScript.GrabBadNipple(ManagerScript.CurrentScene.Colliders[WWConsts.Colliders.WyrostekZly2].GetComponent(typeof(Animation2D)) as Animation2D);
	}

	private void InitItem()
	{
		AddGraphicsObjects(new ObserverCollider[] {
			ManagerScript.CurrentScene.Colliders[WWConsts.Colliders.WyrostekZly2]
		});
		throatScript = ManagerScript.CurrentScene.SceneObjects[WWConsts.Objects.ThroatScript].GetComponent(typeof(ThroatScript)) as ThroatScript;
		AttachObject();

		// Re-applies the finished look on entry, because the layer set by DisableCollider lives on
		// the scene object, not in saved item state.
		if (CurrentState == AdventureState.ItemFinished)
			GraphicsObjects[0].gameObject.layer = 4;
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		// Clearing the reference comes first; DetachObject and CleanObject then undo what
		// AttachObject and AddGraphicsObjects set up on entry.
		throatScript = null;
		DetachObject();
		CleanObject();
	}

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

/// <summary>
/// Same pattern as WazWyrostekZly1, bound to collider WyrostekZly3 and cutscene WyrostekZly3Grab.
/// </summary>
[AdventureItem(AdventureItemType.Wyrostek_Zly_3)]
public class WazWyrostekZly3 : AdventureItem
{
	private ThroatScript throatScript;

	public WazWyrostekZly3()
		: base(
			Location.WnetrzeWeza,
			AdventureItemType.Wyrostek_Zly_3,
			ObjectType.Item,
			AdventureItemFlags.CanHighlight)
	{
	}

	public WazWyrostekZly3(GameBinaryReader reader)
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
		CutsceneScript.PlayCutsceneOnce(WWConsts.Cutscenes.WyrostekZly3Grab);
	}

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

	public void GrabBadNipple()
	{
		// Each Zly item passes its own collider's animation, so ThroatScript gets a different
		// Animation2D per item.
		throatScript.GrabBadNipple(ManagerScript.CurrentScene.Colliders[WWConsts.Colliders.WyrostekZly3].GetComponent(typeof(Animation2D)) as Animation2D);
	}

	private void InitItem()
	{
		AddGraphicsObjects(new ObserverCollider[] {
			ManagerScript.CurrentScene.Colliders[WWConsts.Colliders.WyrostekZly3]
		});
		throatScript = ManagerScript.CurrentScene.SceneObjects[WWConsts.Objects.ThroatScript].GetComponent(typeof(ThroatScript)) as ThroatScript;
		AttachObject();

		if (CurrentState == AdventureState.ItemFinished)
			GraphicsObjects[0].gameObject.layer = 4;
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		// Runs in any state, so even an unspawned item releases its ThroatScript and collider when
		// the location is left.
		throatScript = null;
		DetachObject();
		CleanObject();
	}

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
			// Bounds come from the collider component of the same graphics object the gizmo is
			// attached to.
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

/// <summary>
/// Same pattern as WazWyrostekZly1, bound to collider WyrostekZly4 and cutscene WyrostekZly4Grab.
/// </summary>
[AdventureItem(AdventureItemType.Wyrostek_Zly_4)]
public class WazWyrostekZly4 : AdventureItem
{
	private ThroatScript throatScript;

	public WazWyrostekZly4()
		: base(
			Location.WnetrzeWeza,
			AdventureItemType.Wyrostek_Zly_4,
			ObjectType.Item,
			AdventureItemFlags.CanHighlight)
	{
	}

	public WazWyrostekZly4(GameBinaryReader reader)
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
		CutsceneScript.PlayCutsceneOnce(WWConsts.Cutscenes.WyrostekZly4Grab);
	}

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

	public void GrabBadNipple()
	{
		// Valid only between EnterLocation for WnetrzeWeza and the next LeaveLocation, when
		// throatScript is set.
		throatScript.GrabBadNipple(ManagerScript.CurrentScene.Colliders[WWConsts.Colliders.WyrostekZly4].GetComponent(typeof(Animation2D)) as Animation2D);
	}

	private void InitItem()
	{
		AddGraphicsObjects(new ObserverCollider[] {
			ManagerScript.CurrentScene.Colliders[WWConsts.Colliders.WyrostekZly4]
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

	public override bool CreateHintUI(List<Animation2D> anns)
	{
		if (GraphicsObjects == null || GraphicsObjects.Length == 0)
			return false;

		int initialAnnsCount = anns.Count;
		// A missing HintGizmo key in HintPrefabs stops the method before any gizmo is created.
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
		// True means this call added at least one gizmo. Entries the list already held do not
		// count.
		return anns.Count > initialAnnsCount;
	}
}
