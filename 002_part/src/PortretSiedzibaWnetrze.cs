using UnityEngine;

/// <summary>
/// The small portrait on the mayor's wall (the item's own class is not here; written from the
/// office's cutscenes). A click zooms it in to the whole view without the bar (portret_use1), a
/// click on the zoomed portrait puts it back on the wall (portret_use2); each fires
/// Verb_PortretUse, so the state says which way it is.
/// </summary>
[AdventureItem(AdventureItemType.PortretSiedzibaWnetrze)]
public class PortretSiedzibaWnetrze : AdventureItem
{
	public PortretSiedzibaWnetrze()
		: base(Location.SiedzibaBurmistrza, AdventureItemType.PortretSiedzibaWnetrze, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public PortretSiedzibaWnetrze(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_PortretUse, AdventureState.ItemUsed)]
	[Trigger(AdventureState.ItemUsed, AdventureTrigger.Verb_PortretUse, AdventureState.ItemNotSpawnedYet)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemNotSpawnedYet)]
	public void ZoomIn(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(SiedzibaConsts.Cutscenes.portret_use1);
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemUsed)]
	public void ZoomOut(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(SiedzibaConsts.Cutscenes.portret_use2);
	}

	/// <summary>
	/// A save made with the portrait zoomed in (portret_use1 saves at its end) gives it back zoomed,
	/// as portret_use1 left it: in front of the view at full size, without the bar.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ObserverCollider zdjecie = ManagerScript.CurrentScene.Colliders[SiedzibaConsts.Colliders.zdjecieObject];
		if (CurrentState == AdventureState.ItemUsed)
		{
			zdjecie.transform.position = ManagerScript.CurrentScene.SceneObjects[SiedzibaConsts.Objects.sledzik].transform.position;
			zdjecie.transform.localScale = Vector3.one;
			ManagerScript.GameUI.HideGUInoBlink();
		}
		AddGraphicsObjects(zdjecie);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
