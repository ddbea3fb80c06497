using UnityEngine;

/// <summary>
/// A door inside the snake (WazDrzwiPrzelyk, WazDrzwiZoladek, WazDrzwiJelita; the items' own classes
/// are not here; written from the scene's passage cutscenes). It is there from the episode's start;
/// once open (the class's opening transition, or from the start where none) a click plays its
/// passage cutscene, which takes Reksio into the next area and fires the trigger that ends the
/// door's part (ItemFinished). Shut, or passed, Reksio can do nothing with it.
/// </summary>
public abstract class WazDrzwi : AdventureItem
{
	/// <summary>
	/// Its collider (WWConsts.Colliders), its passage (WWConsts.Cutscenes) and the state in which it
	/// lets Reksio through.
	/// </summary>
	private readonly int doorCollider;
	private readonly int passage;
	private readonly AdventureState open;

	protected WazDrzwi(AdventureItemType item, int doorCollider, int passage, AdventureState open)
		: base(Location.WnetrzeWeza, item, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
		this.doorCollider = doorCollider;
		this.passage = passage;
		this.open = open;
	}

	protected WazDrzwi(GameBinaryReader reader, int doorCollider, int passage, AdventureState open)
		: base(reader)
	{
		this.doorCollider = doorCollider;
		this.passage = passage;
		this.open = open;
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	[Verb(AdventureVerb.Use, AdventureState.DoorOpened)]
	public void Przejdz(VerbEventArgs args)
	{
		if (CurrentState == open)
			CutsceneScript.PlayCutsceneOnce(passage);
		else
			CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.ReksioNoCanDo);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[doorCollider]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
