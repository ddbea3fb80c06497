using UnityEngine;

/// <summary>
/// A character who stands at his place in a location (BiancaRynek, RamonRynek, SergioRynek, Pingiel,
/// Kogut, Manuel): on entry he is the scene's object when it has one, otherwise a new one made at
/// his start point.
/// </summary>
public abstract class StojacyNPCBase : AdventureNPC
{
	/// <summary>
	/// His scene object and start point (indices into the location's SceneObjects).
	/// </summary>
	private readonly int npcObject;
	private readonly int startPoint;

	protected StojacyNPCBase(Location location, AdventureItemType item, int npcObject, int startPoint)
		: base(location, item, ObjectType.NPC, NPCFlags.HasAnimations | NPCFlags.Clickable)
	{
		this.npcObject = npcObject;
		this.startPoint = startPoint;
	}

	protected StojacyNPCBase(GameBinaryReader reader, int npcObject, int startPoint)
		: base(reader)
	{
		this.npcObject = npcObject;
		this.startPoint = startPoint;
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		GameObject go = ManagerScript.CurrentScene.SceneObjects[npcObject];
		if (go == null)
		{
			go = ManagerScript.InstantiateNPC(Item, startPoint);
			ManagerScript.CurrentScene.SceneObjects[npcObject] = go;
		}
		InitComponents(go);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
