using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The base of every adventure object (item, character, task): what it is, where it belongs, how
/// its hint marker looks, and its state machine. The manager keeps one of each across scenes and
/// saves it with Write; the reader constructor reads back the same fields in the same order.
/// </summary>
public class BaseAdventureItem : StateMachine
{
	public Location ItemLocation;
	public AdventureItemType Item;
	public ObjectType ItemType;
	public AdventureItemFlags ItemFlags;
	/// <summary>
	/// Index of the hint marker in AdventureManager.HintPrefabs (AdventureManager.HintTalk, ...).
	/// </summary>
	public int HintGizmo;
	public Vector3 HintUILocalPositionDelta = Vector3.zero;

	// The manager and the scene's cutscene player; set by the manager on each location entry,
	// dropped by the objects when they leave it.
	public AdventureManager ManagerScript;
	public CutsceneManager CutsceneScript;

	public BaseAdventureItem(Location location, AdventureItemType item, ObjectType itemType, AdventureItemFlags flags)
	{
		ItemLocation = location;
		Item = item;
		ItemType = itemType;
		ItemFlags = flags;
		ManagerScript = AdventureManager.Instance;
	}

	public BaseAdventureItem(GameBinaryReader reader) : base(reader)
	{
		ItemLocation = (Location)reader.ReadInt32();
		Item = (AdventureItemType)reader.ReadInt32();
		ItemType = (ObjectType)reader.ReadInt32();
		ItemFlags = (AdventureItemFlags)reader.ReadInt32();
		HintGizmo = reader.ReadInt32();
		HintUILocalPositionDelta = reader.ReadVector3();
		ManagerScript = AdventureManager.Instance;
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
		writer.Write((int)ItemLocation);
		writer.Write((int)Item);
		writer.Write((int)ItemType);
		writer.Write((int)ItemFlags);
		writer.Write(HintGizmo);
		writer.Write(HintUILocalPositionDelta);
	}

	public bool CanHighlight
	{
		get { return (ItemFlags & AdventureItemFlags.CanHighlight) == AdventureItemFlags.CanHighlight; }
		set
		{
			if (value) ItemFlags |= AdventureItemFlags.CanHighlight;
			else ItemFlags &= ~AdventureItemFlags.CanHighlight;
		}
	}

	// Hooks the scene's graphics up to this object and off again.
	public virtual void AttachObject() { }
	public virtual void DetachObject() { }

	public virtual void Use(ObserverCollider collider)
	{
		ManagerScript.Use(this, collider);
	}

	// Hint markers: each returns whether it added any.
	public virtual bool CreateHintUI(List<Animation2D> anns) { return false; }
	public virtual bool CreateHintStar(List<GameObject> gObjects) { return false; }
	public virtual bool CreateHintStar(List<GameObject> gObjects, int index) { return false; }

	public virtual bool IsHintObjectVisible(ObserverCollider collider)
	{
		return IsHintObjectVisible(collider.gameObject);
	}

	/// <summary>
	/// Shown as the item's enable modes say: active, renderer on, and off the invisible layer.
	/// </summary>
	public virtual bool IsHintObjectVisible(GameObject gameobject)
	{
		if ((ItemFlags & AdventureItemFlags.EnableByActive) != 0 && !gameobject.active)
			return false;
		if ((ItemFlags & AdventureItemFlags.EnableByRenderer) != 0 && (gameobject.renderer == null || !gameobject.renderer.enabled))
			return false;
		if ((ItemFlags & AdventureItemFlags.EnableByLayer) != 0 && gameobject.layer == GameConfig.i3DNPCInvisibleLayer)
			return false;
		return true;
	}

	/// <summary>
	/// Shows or hides the object in each of its enable modes: active flag, renderers, or the
	/// invisible layer.
	/// </summary>
	public virtual void EnableItem(bool enable)
	{
		if ((ItemFlags & AdventureItemFlags.EnableByActive) != 0)
			SetActive(enable);
		if ((ItemFlags & AdventureItemFlags.EnableByRenderer) != 0)
			EnableRenderer(enable);
		if ((ItemFlags & AdventureItemFlags.EnableByLayer) != 0)
			SetLayer(enable ? GameConfig.iDefault : GameConfig.i3DNPCInvisibleLayer);
	}

	public virtual void SetLayer(int iLayer) { }
	public virtual void SetLayer(int itemId, int iLayer) { }
	public virtual void SetActive(bool active) { }
	public virtual void SetActive(int itemId, bool active) { }
	public virtual void EnableRenderer(bool enable) { }
	public virtual void EnableRenderer(int itemId, bool enable) { }
}
