/*
 * Adventure item bound to Location.PiwnicaKretesa1. Its Trigger attributes move it through
 * NotSpawnedYet, State1, Spawned, Ready and Finished, and each Use handler plays a cutscene chosen
 * by the current state. Scene references are looked up on EnterLocation and dropped on
 * LeaveLocation, so they exist only while the player is in that location.
 */
using UnityEngine;

[AdventureItem(AdventureItemType.HaczykPiwnica1)]
public class HaczykPiwnica1 : AdventureItem
{
    GameObject deactiveObjects;
	public HaczykPiwnica1() : base(Location.PiwnicaKretesa1, AdventureItemType.HaczykPiwnica1, ObjectType.Item, AdventureItemFlags.CanHighlight) { }
	public HaczykPiwnica1(GameBinaryReader reader) : base(reader) { }
	/// <summary>
	/// Only base data is written. deactiveObjects is not saved; it is fetched from the scene again
	/// on each entry.
	/// </summary>
	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
	}
	
	/// <summary>
	/// The body is empty; the attributes declare the chain NotSpawnedYet, then State1 on Tutorial2,
	/// then Spawned on Tutorial3, then Ready on PralkaPiwnica1Move. StartEpisode1 leaves the item
	/// in NotSpawnedYet.
	/// </summary>
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_PralkaPiwnica1Move, AdventureState.ItemReady)]
	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_Tutorial2, AdventureState.ItemState1)]
	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode1, AdventureState.ItemNotSpawnedYet)]
	[Trigger(AdventureState.ItemState1, AdventureTrigger.Verb_Tutorial3, AdventureState.ItemSpawned)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}
	
    [Trigger(AdventureState.ItemReady, AdventureTrigger.Verb_HaczykPiwnica1Use, AdventureState.ItemFinished)]
    public void ExitAcive(StateEventArgs args)
    {
        // Depends on InitItem having filled deactiveObjects, so the Ready to Finished step expects
        // the player to be in this item's location.
        deactiveObjects.SetActiveRecursively(false);
    }

    [Verb(AdventureVerb.Use, AdventureState.ItemNotSpawnedYet)]
    public void Move(VerbEventArgs args)
    {
        CutsceneScript.PlayCutsceneOnce(Piwnica1Consts.Cutscenes.haczykMove);
    }
    [Verb(AdventureVerb.Use, AdventureState.ItemState1)]
    public void DontTouch(VerbEventArgs args)
    {
        CutsceneScript.PlayCutsceneOnce(Piwnica1Consts.Cutscenes.dont_touch);
    }
    [Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
    public void First(VerbEventArgs args)
    {
        CutsceneScript.PlayCutsceneOnce(Piwnica1Consts.Cutscenes.haczyk_look);
    }
    [Verb(AdventureVerb.Use, AdventureState.ItemReady)]
    public void Second(VerbEventArgs args)
    {
        // haczyk_exit plays only when both SerPiwnica1 and ObrazPiwnica1 are Finished; if either
        // is not, haczyk_proba plays instead.
        if (AdventureManager.Instance.CheckItemState(AdventureItemType.SerPiwnica1, AdventureState.ItemFinished)
            && AdventureManager.Instance.CheckItemState(AdventureItemType.ObrazPiwnica1, AdventureState.ItemFinished))
            CutsceneScript.PlayCutsceneOnce(Piwnica1Consts.Cutscenes.haczyk_exit);
        else
            CutsceneScript.PlayCutsceneOnce(Piwnica1Consts.Cutscenes.haczyk_proba);
    }
    [Verb(AdventureVerb.UseWith, AdventureState.Any)]
    public void DontUseWith(VerbEventArgs args)
    {
        CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.ReksioNoCanDo);
    }
	
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if(location == ItemLocation)
			InitItem();
	}

    void InitItem()
    {
        deactiveObjects = ManagerScript.CurrentScene.SceneObjects[Piwnica1Consts.Objects.deactiveObjects];
        // Graphics and the collider are attached only in NotSpawnedYet, Spawned and Ready. In
        // State1 or Finished nothing is attached.
        if (CurrentState == AdventureState.ItemNotSpawnedYet
             || CurrentState == AdventureState.ItemSpawned
             || CurrentState == AdventureState.ItemReady)
        {
            AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[Piwnica1Consts.Colliders.Haczyk]);
            AttachObject();
        }
    }
	
	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
        deactiveObjects = null;
		DetachObject();
		CleanObject();
	}
}
