/*
 * Defines four near-identical items, WazWyrostekZly5 to WazWyrostekZly8, that differ only in item
 * type, scene collider key and grab cutscene. Each binds to the current scene when its location is
 * entered: the matching collider becomes its graphics object and the scene's ThroatScript is
 * looked up. With both in place, GrabBadNipple can pass that collider's Animation2D to
 * ThroatScript.GrabBadNipple, and leaving a location drops those links. The attributes tie state
 * changes to StartEpisode4 and Verb_ThroatGameFinished. Entering ItemFinished moves the collider
 * to the DontIgnoreInputRaycast layer, and CreateHintUI places one hint per visible graphics
 * object.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Marks this class for Wyrostek_Zly_5, the same type its parameterless constructor passes to the
/// base.
/// </summary>
[AdventureItemAttribute(AdventureItemType.Wyrostek_Zly_5)]
public class WazWyrostekZly5 : AdventureItem
{
    /// <summary>
    /// Set in InitItem and cleared in LeaveLocation, so GrabBadNipple works only between entering
    /// this location and the next location leave.
    /// </summary>
    private ThroatScript throatScript;

    /// <summary>
    /// Creates the item fresh in WnetrzeWeza with CanHighlight as its only flag.
    /// </summary>
    public WazWyrostekZly5()
        : base(Location.WnetrzeWeza, AdventureItemType.Wyrostek_Zly_5,
               ObjectType.Item, AdventureItemFlags.CanHighlight)
    {
    }

    /// <summary>
    /// Restores through the base class alone; Write likewise adds nothing after base.Write, so the
    /// save layout is exactly the base one.
    /// </summary>
    public WazWyrostekZly5(GameBinaryReader reader) : base(reader)
    {
    }

    public override void Write(GameBinaryWriter writer)
    {
        base.Write(writer);
    }

    /// <summary>
    /// The body is empty because only the attributes matter. From ItemNotSpawnedYet, StartEpisode4
    /// leads to ItemSpawned, and from ItemSpawned, Verb_ThroatGameFinished leads to ItemFinished.
    /// </summary>
    [TriggerAttribute(AdventureState.ItemNotSpawnedYet,
        AdventureTrigger.StartEpisode4,
        AdventureState.ItemSpawned)]
    [TriggerAttribute(AdventureState.ItemSpawned,
        AdventureTrigger.Verb_ThroatGameFinished,
        AdventureState.ItemFinished)]
    public void ItemAllowedTransitions(StateEventArgs args)
    {
    }

    [VerbAttribute(AdventureVerb.Use, AdventureState.ItemSpawned)]
    public void ItemSpawnedUse(VerbEventArgs args)
    {
        CutsceneScript.PlayCutsceneOnce(WWConsts.Cutscenes.WyrostekZly5Grab);
    }

    [StateAttribute(AdventureState.ItemFinished, StateMode.Enter)]
    public void DisableCollider(StateEventArgs args)
    {
        // Needs GraphicsObjects filled by InitItem, which adds the WyrostekZly5 collider as its
        // one graphics object.
        GraphicsObjects[0].gameObject.layer = (int) Layers.DontIgnoreInputRaycast;
    }

    [VerbAttribute(AdventureVerb.EnterLocation, AdventureState.Any)]
    public void EnterLocation(Location location)
    {
        // The verb arrives for any location, so this check limits setup to the item's own
        // location.
        if (location == ItemLocation)
        {
            InitItem();
        }
    }

    public void GrabBadNipple()
    {
        throatScript.GrabBadNipple(
            ManagerScript.CurrentScene.Colliders[WWConsts.Colliders.WyrostekZly5].GetComponent(
                typeof (Animation2D)) as Animation2D);
    }

    /// <summary>
    /// Order matters: the collider is added and ThroatScript found before AttachObject, and the
    /// finished check comes last so it can index GraphicsObjects.
    /// </summary>
    private void InitItem()
    {
        AddGraphicsObjects(new[] {ManagerScript.CurrentScene.Colliders[WWConsts.Colliders.WyrostekZly5]});
        throatScript = ManagerScript.CurrentScene.SceneObjects[WWConsts.Objects.ThroatScript].GetComponent(typeof (ThroatScript))
            as ThroatScript;
        AttachObject();
        // Repeats DisableCollider's layer change on each entry while already ItemFinished, since
        // the state-enter handler runs only at the moment the state is entered.
        if (CurrentState == AdventureState.ItemFinished)
        {
            GraphicsObjects[0].gameObject.layer = (int) Layers.DontIgnoreInputRaycast;
        }
    }

    [VerbAttribute(AdventureVerb.LeaveLocation, AdventureState.Any)]
    public void LeaveLocation(Location location)
    {
        // There is no location check here, so any location leave clears the ThroatScript link and
        // then detaches and cleans the item.
        throatScript = null;
        DetachObject();
        CleanObject();
    }

    /// <summary>
    /// Returns true only if this call added at least one hint to anns; objects that
    /// IsHintObjectVisible rejects are skipped.
    /// </summary>
    public override bool CreateHintUI(List<Animation2D> anns)
    {
        if (GraphicsObjects == null || GraphicsObjects.Length == 0) return false;

        int saveAnnsCount = anns.Count;
        var hintPrefab = ManagerScript.HintPrefabs[HintGizmo];
        for (int i = 0; i < GraphicsObjects.Length; i++)
        {
            if (!IsHintObjectVisible(GraphicsObjects[i])) continue;

            var pos = GraphicsObjects[i].transform.position;
            var o = Object.Instantiate(hintPrefab, pos, ManagerScript.Swiat2D.transform.localRotation) as GameObject;
            // Translate moves along the hint's own axes by default, so HintUILocalPositionDelta is
            // applied in the frame rotated by Swiat2D.
            o.transform.Translate(HintUILocalPositionDelta);
            // The new instance has no parent yet, so its localPosition equals its world position
            // here.
            pos = o.transform.localPosition;
            var bds = GraphicsObjects[i].collider.bounds;
            // Each flag shifts the hint by half the collider's world bounds on one axis. With
            // bounds 2 wide and 4 tall, DownHalfY lowers the hint by 2 and RightHalfX moves it
            // right by 1, and opposite flags cancel each other.
            if ((ItemFlags & AdventureItemFlags.DownHalfY) == AdventureItemFlags.DownHalfY)
                pos.y -= bds.size.y/2.0f;
            if ((ItemFlags & AdventureItemFlags.UpHalfY) == AdventureItemFlags.UpHalfY)
                pos.y += bds.size.y/2.0f;
            if ((ItemFlags & AdventureItemFlags.LeftHalfX) == AdventureItemFlags.LeftHalfX)
                pos.x -= bds.size.x/2.0f;
            if ((ItemFlags & AdventureItemFlags.RightHalfX) == AdventureItemFlags.RightHalfX)
                pos.x += bds.size.x/2.0f;
            o.transform.localPosition = pos;
            // The hint starts with zero X and Y scale.
            o.transform.localScale = new Vector3(0.0f, 0.0f, 1.0f);
            // Setting parent keeps the world position, so the placement computed above survives
            // attaching the hint to the graphics object.
            o.transform.parent = GraphicsObjects[i].transform;
            anns.Add(o.GetComponent(typeof (Animation2D)) as Animation2D);
        }
        return (anns.Count > saveAnnsCount);
    }
}

/// <summary>
/// Follows the WazWyrostekZly5 pattern, bound to Wyrostek_Zly_6, the WyrostekZly6 collider and the
/// WyrostekZly6Grab cutscene.
/// </summary>
[AdventureItemAttribute(AdventureItemType.Wyrostek_Zly_6)]
public class WazWyrostekZly6 : AdventureItem
{
    private ThroatScript throatScript;

    public WazWyrostekZly6()
        : base(Location.WnetrzeWeza, AdventureItemType.Wyrostek_Zly_6,
               ObjectType.Item, AdventureItemFlags.CanHighlight)
    {
    }

    public WazWyrostekZly6(GameBinaryReader reader) : base(reader)
    {
    }

    /// <summary>
    /// Writes only base state, matching the reader constructor, which reads nothing of its own.
    /// </summary>
    public override void Write(GameBinaryWriter writer)
    {
        base.Write(writer);
    }

    /// <summary>
    /// Lists the same two state changes as the other three items, keyed to StartEpisode4 and
    /// Verb_ThroatGameFinished.
    /// </summary>
    [TriggerAttribute(AdventureState.ItemNotSpawnedYet,
        AdventureTrigger.StartEpisode4,
        AdventureState.ItemSpawned)]
    [TriggerAttribute(AdventureState.ItemSpawned,
        AdventureTrigger.Verb_ThroatGameFinished,
        AdventureState.ItemFinished)]
    public void ItemAllowedTransitions(StateEventArgs args)
    {
    }

    /// <summary>
    /// Handles Use while ItemSpawned by playing WyrostekZly6Grab through CutsceneScript.
    /// </summary>
    [VerbAttribute(AdventureVerb.Use, AdventureState.ItemSpawned)]
    public void ItemSpawnedUse(VerbEventArgs args)
    {
        CutsceneScript.PlayCutsceneOnce(WWConsts.Cutscenes.WyrostekZly6Grab);
    }

    [StateAttribute(AdventureState.ItemFinished, StateMode.Enter)]
    public void DisableCollider(StateEventArgs args)
    {
        // InitItem applies the same layer change for an item that is entered already finished.
        GraphicsObjects[0].gameObject.layer = (int) Layers.DontIgnoreInputRaycast;
    }

    [VerbAttribute(AdventureVerb.EnterLocation, AdventureState.Any)]
    public void EnterLocation(Location location)
    {
        if (location == ItemLocation)
        {
            InitItem();
        }
    }

    public void GrabBadNipple()
    {
        // Fetches the collider's Animation2D at call time rather than caching it; ThroatScript
        // plays it only if it is one of its badNipples.
        throatScript.GrabBadNipple(
            ManagerScript.CurrentScene.Colliders[WWConsts.Colliders.WyrostekZly6].GetComponent(
                typeof (Animation2D)) as Animation2D);
    }

    private void InitItem()
    {
        AddGraphicsObjects(new[] {ManagerScript.CurrentScene.Colliders[WWConsts.Colliders.WyrostekZly6]});
        // The as-cast leaves throatScript null if the scene object has no ThroatScript component.
        throatScript = ManagerScript.CurrentScene.SceneObjects[WWConsts.Objects.ThroatScript].GetComponent(typeof (ThroatScript))
            as ThroatScript;
        AttachObject();
        if (CurrentState == AdventureState.ItemFinished)
        {
            GraphicsObjects[0].gameObject.layer = (int) Layers.DontIgnoreInputRaycast;
        }
    }

    [VerbAttribute(AdventureVerb.LeaveLocation, AdventureState.Any)]
    public void LeaveLocation(Location location)
    {
        throatScript = null;
        DetachObject();
        CleanObject();
    }

    public override bool CreateHintUI(List<Animation2D> anns)
    {
        // With no graphics objects, this returns false and adds nothing to anns.
        if (GraphicsObjects == null || GraphicsObjects.Length == 0) return false;

        int saveAnnsCount = anns.Count;
        var hintPrefab = ManagerScript.HintPrefabs[HintGizmo];
        for (int i = 0; i < GraphicsObjects.Length; i++)
        {
            if (!IsHintObjectVisible(GraphicsObjects[i])) continue;

            var pos = GraphicsObjects[i].transform.position;
            // The rotation comes from Swiat2D's local rotation, not from the graphics object.
            var o = Object.Instantiate(hintPrefab, pos, ManagerScript.Swiat2D.transform.localRotation) as GameObject;
            o.transform.Translate(HintUILocalPositionDelta);
            pos = o.transform.localPosition;
            // collider.bounds is in world units, and the shifted position is applied as
            // localPosition; the two agree because the hint still has no parent.
            var bds = GraphicsObjects[i].collider.bounds;
            if ((ItemFlags & AdventureItemFlags.DownHalfY) == AdventureItemFlags.DownHalfY)
                pos.y -= bds.size.y/2.0f;
            if ((ItemFlags & AdventureItemFlags.UpHalfY) == AdventureItemFlags.UpHalfY)
                pos.y += bds.size.y/2.0f;
            if ((ItemFlags & AdventureItemFlags.LeftHalfX) == AdventureItemFlags.LeftHalfX)
                pos.x -= bds.size.x/2.0f;
            if ((ItemFlags & AdventureItemFlags.RightHalfX) == AdventureItemFlags.RightHalfX)
                pos.x += bds.size.x/2.0f;
            o.transform.localPosition = pos;
            o.transform.localScale = new Vector3(0.0f, 0.0f, 1.0f);
            o.transform.parent = GraphicsObjects[i].transform;
            anns.Add(o.GetComponent(typeof (Animation2D)) as Animation2D);
        }
        return (anns.Count > saveAnnsCount);
    }
}

/// <summary>
/// Follows the WazWyrostekZly5 pattern, bound to Wyrostek_Zly_7, the WyrostekZly7 collider and the
/// WyrostekZly7Grab cutscene.
/// </summary>
[AdventureItemAttribute(AdventureItemType.Wyrostek_Zly_7)]
public class WazWyrostekZly7 : AdventureItem
{
    private ThroatScript throatScript;

    public WazWyrostekZly7()
        : base(Location.WnetrzeWeza, AdventureItemType.Wyrostek_Zly_7,
               ObjectType.Item, AdventureItemFlags.CanHighlight)
    {
    }

    /// <summary>
    /// Reads nothing beyond the base state, mirroring Write.
    /// </summary>
    public WazWyrostekZly7(GameBinaryReader reader) : base(reader)
    {
    }

    public override void Write(GameBinaryWriter writer)
    {
        base.Write(writer);
    }

    /// <summary>
    /// Goes from ItemNotSpawnedYet to ItemSpawned on StartEpisode4, then to ItemFinished on
    /// Verb_ThroatGameFinished.
    /// </summary>
    [TriggerAttribute(AdventureState.ItemNotSpawnedYet,
        AdventureTrigger.StartEpisode4,
        AdventureState.ItemSpawned)]
    [TriggerAttribute(AdventureState.ItemSpawned,
        AdventureTrigger.Verb_ThroatGameFinished,
        AdventureState.ItemFinished)]
    public void ItemAllowedTransitions(StateEventArgs args)
    {
    }

    [VerbAttribute(AdventureVerb.Use, AdventureState.ItemSpawned)]
    public void ItemSpawnedUse(VerbEventArgs args)
    {
        // Reached only through the Use verb in ItemSpawned, as the attribute states.
        CutsceneScript.PlayCutsceneOnce(WWConsts.Cutscenes.WyrostekZly7Grab);
    }

    [StateAttribute(AdventureState.ItemFinished, StateMode.Enter)]
    public void DisableCollider(StateEventArgs args)
    {
        GraphicsObjects[0].gameObject.layer = (int) Layers.DontIgnoreInputRaycast;
    }

    [VerbAttribute(AdventureVerb.EnterLocation, AdventureState.Any)]
    public void EnterLocation(Location location)
    {
        // Rebinds on every entry to this location, so the collider and ThroatScript always come
        // from the scene that is currently loaded.
        if (location == ItemLocation)
        {
            InitItem();
        }
    }

    public void GrabBadNipple()
    {
        // Valid only after InitItem, because LeaveLocation sets throatScript back to null.
        throatScript.GrabBadNipple(
            ManagerScript.CurrentScene.Colliders[WWConsts.Colliders.WyrostekZly7].GetComponent(
                typeof (Animation2D)) as Animation2D);
    }

    private void InitItem()
    {
        AddGraphicsObjects(new[] {ManagerScript.CurrentScene.Colliders[WWConsts.Colliders.WyrostekZly7]});
        throatScript = ManagerScript.CurrentScene.SceneObjects[WWConsts.Objects.ThroatScript].GetComponent(typeof (ThroatScript))
            as ThroatScript;
        // Runs only after the collider is registered through AddGraphicsObjects.
        AttachObject();
        if (CurrentState == AdventureState.ItemFinished)
        {
            GraphicsObjects[0].gameObject.layer = (int) Layers.DontIgnoreInputRaycast;
        }
    }

    [VerbAttribute(AdventureVerb.LeaveLocation, AdventureState.Any)]
    public void LeaveLocation(Location location)
    {
        // Clears the link before DetachObject and CleanObject run in the base class.
        throatScript = null;
        DetachObject();
        CleanObject();
    }

    public override bool CreateHintUI(List<Animation2D> anns)
    {
        if (GraphicsObjects == null || GraphicsObjects.Length == 0) return false;

        int saveAnnsCount = anns.Count;
        var hintPrefab = ManagerScript.HintPrefabs[HintGizmo];
        for (int i = 0; i < GraphicsObjects.Length; i++)
        {
            // Hidden graphics objects add no hint, and the loop moves on to the next one.
            if (!IsHintObjectVisible(GraphicsObjects[i])) continue;

            var pos = GraphicsObjects[i].transform.position;
            var o = Object.Instantiate(hintPrefab, pos, ManagerScript.Swiat2D.transform.localRotation) as GameObject;
            o.transform.Translate(HintUILocalPositionDelta);
            pos = o.transform.localPosition;
            var bds = GraphicsObjects[i].collider.bounds;
            if ((ItemFlags & AdventureItemFlags.DownHalfY) == AdventureItemFlags.DownHalfY)
                pos.y -= bds.size.y/2.0f;
            if ((ItemFlags & AdventureItemFlags.UpHalfY) == AdventureItemFlags.UpHalfY)
                pos.y += bds.size.y/2.0f;
            if ((ItemFlags & AdventureItemFlags.LeftHalfX) == AdventureItemFlags.LeftHalfX)
                pos.x -= bds.size.x/2.0f;
            if ((ItemFlags & AdventureItemFlags.RightHalfX) == AdventureItemFlags.RightHalfX)
                pos.x += bds.size.x/2.0f;
            o.transform.localPosition = pos;
            o.transform.localScale = new Vector3(0.0f, 0.0f, 1.0f);
            o.transform.parent = GraphicsObjects[i].transform;
            // The caller receives each hint's Animation2D through anns.
            anns.Add(o.GetComponent(typeof (Animation2D)) as Animation2D);
        }
        return (anns.Count > saveAnnsCount);
    }
}

/// <summary>
/// Follows the WazWyrostekZly5 pattern, bound to Wyrostek_Zly_8, the WyrostekZly8 collider and the
/// WyrostekZly8Grab cutscene.
/// </summary>
[AdventureItemAttribute(AdventureItemType.Wyrostek_Zly_8)]
public class WazWyrostekZly8 : AdventureItem
{
    private ThroatScript throatScript;

    public WazWyrostekZly8()
        : base(Location.WnetrzeWeza, AdventureItemType.Wyrostek_Zly_8,
               ObjectType.Item, AdventureItemFlags.CanHighlight)
    {
    }

    public WazWyrostekZly8(GameBinaryReader reader) : base(reader)
    {
    }

    /// <summary>
    /// Adds no fields after base.Write, keeping it in step with the reader constructor.
    /// </summary>
    public override void Write(GameBinaryWriter writer)
    {
        base.Write(writer);
    }

    [TriggerAttribute(AdventureState.ItemNotSpawnedYet,
        AdventureTrigger.StartEpisode4,
        AdventureState.ItemSpawned)]
    [TriggerAttribute(AdventureState.ItemSpawned,
        AdventureTrigger.Verb_ThroatGameFinished,
        AdventureState.ItemFinished)]
    public void ItemAllowedTransitions(StateEventArgs args)
    {
    }

    [VerbAttribute(AdventureVerb.Use, AdventureState.ItemSpawned)]
    public void ItemSpawnedUse(VerbEventArgs args)
    {
        // Plays WyrostekZly8Grab when Use is applied while the item is ItemSpawned.
        CutsceneScript.PlayCutsceneOnce(WWConsts.Cutscenes.WyrostekZly8Grab);
    }

    [StateAttribute(AdventureState.ItemFinished, StateMode.Enter)]
    public void DisableCollider(StateEventArgs args)
    {
        // Runs on entering ItemFinished and relies on GraphicsObjects already holding the
        // WyrostekZly8 collider.
        GraphicsObjects[0].gameObject.layer = (int) Layers.DontIgnoreInputRaycast;
    }

    [VerbAttribute(AdventureVerb.EnterLocation, AdventureState.Any)]
    public void EnterLocation(Location location)
    {
        // Skips setup for any location other than ItemLocation.
        if (location == ItemLocation)
        {
            InitItem();
        }
    }

    public void GrabBadNipple()
    {
        throatScript.GrabBadNipple(
            ManagerScript.CurrentScene.Colliders[WWConsts.Colliders.WyrostekZly8].GetComponent(
                typeof (Animation2D)) as Animation2D);
    }

    private void InitItem()
    {
        // The collider is taken from the current scene's Colliders table by
        // WWConsts.Colliders.WyrostekZly8.
        AddGraphicsObjects(new[] {ManagerScript.CurrentScene.Colliders[WWConsts.Colliders.WyrostekZly8]});
        throatScript = ManagerScript.CurrentScene.SceneObjects[WWConsts.Objects.ThroatScript].GetComponent(typeof (ThroatScript))
            as ThroatScript;
        AttachObject();
        if (CurrentState == AdventureState.ItemFinished)
        {
            GraphicsObjects[0].gameObject.layer = (int) Layers.DontIgnoreInputRaycast;
        }
    }

    [VerbAttribute(AdventureVerb.LeaveLocation, AdventureState.Any)]
    public void LeaveLocation(Location location)
    {
        // Runs for every location leave, whatever the location argument.
        throatScript = null;
        DetachObject();
        CleanObject();
    }

    public override bool CreateHintUI(List<Animation2D> anns)
    {
        if (GraphicsObjects == null || GraphicsObjects.Length == 0) return false;

        // For example, if anns already holds 3 hints and one object is visible, the count rises to
        // 4 and the method returns true; if every object is hidden, it stays at 3 and returns
        // false.
        int saveAnnsCount = anns.Count;
        var hintPrefab = ManagerScript.HintPrefabs[HintGizmo];
        for (int i = 0; i < GraphicsObjects.Length; i++)
        {
            if (!IsHintObjectVisible(GraphicsObjects[i])) continue;

            var pos = GraphicsObjects[i].transform.position;
            var o = Object.Instantiate(hintPrefab, pos, ManagerScript.Swiat2D.transform.localRotation) as GameObject;
            o.transform.Translate(HintUILocalPositionDelta);
            pos = o.transform.localPosition;
            var bds = GraphicsObjects[i].collider.bounds;
            if ((ItemFlags & AdventureItemFlags.DownHalfY) == AdventureItemFlags.DownHalfY)
                pos.y -= bds.size.y/2.0f;
            if ((ItemFlags & AdventureItemFlags.UpHalfY) == AdventureItemFlags.UpHalfY)
                pos.y += bds.size.y/2.0f;
            if ((ItemFlags & AdventureItemFlags.LeftHalfX) == AdventureItemFlags.LeftHalfX)
                pos.x -= bds.size.x/2.0f;
            if ((ItemFlags & AdventureItemFlags.RightHalfX) == AdventureItemFlags.RightHalfX)
                pos.x += bds.size.x/2.0f;
            o.transform.localPosition = pos;
            // Zero X and Y scale, with Z kept at 1.
            o.transform.localScale = new Vector3(0.0f, 0.0f, 1.0f);
            // Reparenting keeps the hint's world position, so it follows the graphics object from
            // here on.
            o.transform.parent = GraphicsObjects[i].transform;
            anns.Add(o.GetComponent(typeof (Animation2D)) as Animation2D);
        }
        return (anns.Count > saveAnnsCount);
    }
}
