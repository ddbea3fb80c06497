/*
 * Wraps a spawned character model as an adventure item. InitComponents binds an NPC GameObject and
 * sets capability flags (clickable, controllable, animated, idle, perspective) from the components
 * it carries, and those flags then gate collider hookup, idle toggling and perspective adjustment.
 * Movement and teleport calls go to the PathSearcher together with a NodeWalker obtained from the
 * manager. Write and the reader constructor persist flags, state, walker index and pose, and a
 * later InitComponents during loading puts the saved pose back. CleanObject drops every component
 * reference, and hint gizmos, layer, active and renderer changes work on the whole model
 * hierarchy.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using System.IO;

/// <summary>
/// Represents an NPC in the Adventure Manager.
/// </summary>
[AddComponentMenu("Adventure/AdventureNPC")]
public class AdventureNPC : BaseAdventureItem
{
    /// <summary>
    /// NPC Collider.
    /// </summary>
    public ObserverCollider NPCCollider;
    /// <summary>
    /// The spawned NPC gameobject.
    /// </summary>
    public GameObject NPCObject;
    /// <summary>
    /// Pointer to the gameobject that has the animations.
    /// </summary>
    public GameObject AnimationObject;
    /// <summary>
    /// Walker the NPC is currently connected to.
    /// </summary>
    public NodeWalker CurrentWalker;

    /// <summary>
    /// Gets the head bone for the hero, if present.
    /// </summary>
    protected Transform HeadBone
    {
        get
        {
            // When the NPC is not spawned this returns whatever is cached without searching;
            // CleanObject clears that cache, so the result is null until a model is bound again.
            if (NPCObject == null) return headBone;       // I might not be spawned yet.

            // The search runs at most once per bound model and is then cached; if the model has no
            // "head" transform it is repeated on every access, because the cache stays null.
            if (headBone == null)
                headBone = FindChildByName(NPCObject.transform, "head");

            return headBone;
        }
    }

    /// <summary>
    /// Searches the children for a transform with the specified name.
    /// </summary>
    /// <param name="tr">Transform.</param>
    /// <param name="name">Name.</param>
    /// <returns></returns>
    protected Transform FindChildByName(Transform tr, string name)
    {
        // Depth-first search: a transform is tested before its children, and children are visited
        // in index order, so when names repeat the first match in that order wins. The name
        // comparison is exact and case-sensitive, and the method returns null when nothing in the
        // subtree matches.
        if (name.Equals(tr.name))
            return tr;

        for (int i = 0; i < tr.GetChildCount(); i++)
        {
            Transform ret = FindChildByName(tr.GetChild(i), name);
            if (ret != null) return ret;
        }
        return null;
    }


    /// <summary>
    /// Animation.
    /// </summary>
    public Animation NPCAnimation;
    /// <summary>
    /// Path searcher.
    /// </summary>
    public PathSearcher Searcher;
    /// <summary>
    /// Settings.
    /// </summary>
    public NPCFlags Flags;
    // State
    public NPCState State;
    // Idle behaviour.
    public BaseIdleBehaviour IdleBehaviourScript;
    public PerspectiveCorrection PerspectiveScript;

    /// <summary>
    /// Pose read by the deserializing constructor; InitComponents applies it only while the manager
    /// is in the Loading state.
    /// </summary>
    protected Vector3 startupPostion;
    protected Vector3 startupEuler;
    /// <summary>
    /// Index into CurrentScene.Walkers as saved by Write; it is -1 when the saved walker was null
    /// or not found in that array.
    /// </summary>
    protected int walkerIndex;
    private Transform headBone;

    /// <summary>
    /// Initializes the NPC.
    /// </summary>
    /// <param name="location">Where it starts.</param>
    /// <param name="item">Unique ID.</param>
    public AdventureNPC(Location location, AdventureItemType item, ObjectType itemType, NPCFlags flags)
        : base(location, item, itemType, AdventureItemFlags.CanHighlight | AdventureItemFlags.EnableByActive)
    {
        HintGizmo = AdventureManager.HintTalk;
        Flags = flags;
        // Offset added to a hint gizmo's position in CreateHintUI and CreateHintStar, here 3 units
        // toward negative z.
        HintUILocalPositionDelta = new Vector3(0, 0, -3);
    }

    /// <summary>
    /// Initializes the NPC with no flags.
    /// </summary>
    public AdventureNPC(Location location, AdventureItemType item)
        : this(location, item, ObjectType.NPC, NPCFlags.Default)
    {

    }

    /// <summary>
    /// Deserialization..
    /// </summary>
    public AdventureNPC(GameBinaryReader reader)
        : base(reader)
    {
        // The read order must mirror Write exactly: base data, flags, state, a presence bool, then
        // the walker index and two vectors only when that bool is true. Changing one side alone
        // shifts every value read after it.
        Flags = (NPCFlags)reader.ReadInt32();
        State = (NPCState)reader.ReadInt32();
        // When the bool is false, startupPostion and startupEuler keep zero vectors, and
        // InitComponents during loading will then place the model at the origin with zero
        // rotation.
        bool hasGameObject = reader.ReadBoolean();
        if (hasGameObject)
        {
            walkerIndex = reader.ReadInt32();
            startupPostion = reader.ReadVector3();
            startupEuler = reader.ReadVector3();
        }
    }

    /// <summary>
    /// Enables or disables idle behaviour.
    /// </summary>
    public bool EnableIdle
    {
        get
        {
            // Reports false for an unspawned NPC even if HasIdleBehaviour is set, and true only
            // while the idle script's status is PlayingIdle.
            if (NPCObject == null) return false;
            else return (HasIdleBehaviour && IdleBehaviourScript.Status == IdleStatus.PlayingIdle);
        }
        set
        {
            // The setter requests a transition, GoingIdle for true and GoingReady for false,
            // instead of setting a final status; it does nothing when unspawned or without idle
            // behaviour.
            if (NPCObject != null && HasIdleBehaviour)
                IdleBehaviourScript.Status = (value ? IdleStatus.GoingIdle : IdleStatus.GoingReady);
        }
    }

    /// <summary>
    /// Each of these boolean properties maps to one bit: the getter masks that bit, and the setter
    /// ORs it in or clears it with its complement, leaving every other bit unchanged. For example,
    /// with Flags = Clickable | HasAnimations, setting IsClickable to false leaves just
    /// HasAnimations.
    /// </summary>
    public bool IsControllable
    {
        get
        {
            return ((Flags & NPCFlags.Controllable) == NPCFlags.Controllable);
        }

        set
        {
            if (value)
                Flags |= NPCFlags.Controllable;
            else
                Flags &= ~NPCFlags.Controllable;
        }
    }

    public bool IsClickable
    {
        get
        {
            return ((Flags & NPCFlags.Clickable) == NPCFlags.Clickable);
        }

        set
        {
            if (value)
                Flags |= NPCFlags.Clickable;
            else
                Flags &= ~NPCFlags.Clickable;
        }
    }

    public bool HasAnimations
    {
        get
        {
            return ((Flags & NPCFlags.HasAnimations) == NPCFlags.HasAnimations);
        }

        set
        {
            if (value)
                Flags |= NPCFlags.HasAnimations;
            else
                Flags &= ~NPCFlags.HasAnimations;
        }
    }

    /// <summary>
    /// This bit lives in State rather than Flags; Teleport sets it on an unspawned NPC to record
    /// whether a walker was requested, and ConnectNPC sets or clears it.
    /// </summary>
    public bool IsConnected
    {
        get
        {
            return ((State & NPCState.ConnectedToController) == NPCState.ConnectedToController);
        }

        set
        {
            if (value)
                State |= NPCState.ConnectedToController;
            else
                State &= ~NPCState.ConnectedToController;
        }
    }

    public bool ShowFootsteps
    {
        get
        {
            return ((Flags & NPCFlags.ShowFootsteps) == NPCFlags.ShowFootsteps);
        }

        set
        {
            if (value)
                Flags |= NPCFlags.ShowFootsteps;
            else
                Flags &= ~NPCFlags.ShowFootsteps;
        }
    }
    public bool HasIdleBehaviour
    {
        get
        {
            return ((Flags & NPCFlags.HasIdleBehaviour) == NPCFlags.HasIdleBehaviour);
        }

        set
        {
            
            if (value)
                Flags |= NPCFlags.HasIdleBehaviour;
            else
                Flags &= ~NPCFlags.HasIdleBehaviour;
        }
    }
    public bool HasPerspective
    {
        get
        {

            return ((Flags & NPCFlags.HasPerspective) == NPCFlags.HasPerspective);
        }

        set
        {

            if (value)
                Flags |= NPCFlags.HasPerspective;
            else
                Flags &= ~NPCFlags.HasPerspective;
        }
    }

    /// <summary>
    /// Serializes to disk.
    /// </summary>
    public override void Write(GameBinaryWriter writer)
    {
        // Base data goes first so that the reader constructor, which calls base(reader) first,
        // lines up with it.
        base.Write(writer);
        writer.Write((int)Flags);
        writer.Write((int)State);

        // Position data is written only for a spawned NPC; an unspawned one, or one whose location
        // has been left (a save after SetLocation), saves just flags and state.
        bool hasGameObject = NPCObject != null && ManagerScript.CurrentScene != null;

        // Presence marker telling the reader whether a walker index and two vectors follow.
        writer.Write(hasGameObject);

        if (hasGameObject)
        {
            // Array.IndexOf yields -1 when CurrentWalker is null or not in the scene's walker
            // array, so -1 is what gets saved in that case.
            writer.Write(Array.IndexOf(ManagerScript.CurrentScene.Walkers, CurrentWalker));
            // Position is saved in world space and rotation as local Euler angles; InitComponents
            // writes them back to the same two properties.
            writer.Write(NPCObject.transform.position);
            writer.Write(NPCObject.transform.localEulerAngles);
        }
    }
    #region Init and Clean

    /// <summary>
    /// Initializes this NPC.
    /// </summary>
    /// <param name="mainObj"></param>
    protected void InitComponents(GameObject mainObj)
    {
        // A null object is rejected with the item's id in the message. The object must also have
        // at least one child, because its first child is taken as the animated model and its
        // animation component read from it.
        if(mainObj == null)
            throw new UnityException("Trying to init NULL NPC " + Item);

        // Set NPC gameobject.
        NPCObject = mainObj;

        // Set 2d collider.
        NPCCollider = NPCObject.GetComponent(typeof(ObserverCollider)) as ObserverCollider;

        // Set Path Searcher.
        Searcher = NPCObject.GetComponent(typeof(PathSearcher)) as PathSearcher;

        // First child is the main model.
        AnimationObject = NPCObject.transform.GetChild(0).gameObject;

        // Set animation component.
        NPCAnimation = AnimationObject.animation;

        // Set idle behaviour
        IdleBehaviourScript = NPCObject.GetComponent(typeof(BaseIdleBehaviour)) as BaseIdleBehaviour;

        // set perspective
        PerspectiveScript = NPCObject.GetComponent(typeof(PerspectiveCorrection)) as PerspectiveCorrection;

        // Set flags.
        HasIdleBehaviour = (IdleBehaviourScript != null);
        // These assignments overwrite the capability flags on every call based only on which
        // components were found, so flag values loaded from a save or set earlier are replaced.
        IsClickable = (NPCCollider != null);
        IsControllable = (Searcher != null);
        HasAnimations = (NPCAnimation != null);
        HasPerspective = PerspectiveScript != null;

        if (Debugger.AdventureManagerDebugger)
            Debug.Log((NPCObject.name + (HasIdleBehaviour ? " has idle" : " does not have idle")));

        // We cannot do this OnSpawned.
        if (ManagerScript.CurrentState == ManagerState.Loading)
        {
            // Only while loading does the saved pose override where the object was placed; a
            // normal spawn keeps its own placement.
            NPCObject.transform.position = startupPostion;
            NPCObject.transform.localEulerAngles = startupEuler;
        }
    }

    /// <summary>
    /// Hooks up the collider events.
    /// </summary>
    public override void AttachObject()
    {
        // Subscribes only when InitComponents found a collider, and points the collider's UserData
        // back at this item. Each call adds another subscription, so calls must be balanced with
        // DetachObject to avoid handlers firing twice.
        if (IsClickable)
        {
            NPCCollider.UserData = this;
            NPCCollider.TouchDown += NPCCollider_TouchDown;
            NPCCollider.TouchUp += NPCCollider_TouchUp;
            NPCCollider.FocusOn += NPCCollider_FocusOn;
            NPCCollider.FocusOff += NPCCollider_FocusOff;
        }
    }

    /// <summary>
    /// Hooks down the collider events.
    /// </summary>
    public override void DetachObject()
    {
        // The null check lets this run for an NPC that has no collider reference, for example one
        // never initialized or already cleaned.
        if (IsClickable && NPCCollider != null)
        {
            NPCCollider.TouchDown -= NPCCollider_TouchDown;
            NPCCollider.TouchUp -= NPCCollider_TouchUp;
            NPCCollider.FocusOn -= NPCCollider_FocusOn;
            NPCCollider.FocusOff -= NPCCollider_FocusOff;
            NPCCollider.UserData = null;
        }
    }


    void NPCCollider_FocusOn(ObserverCollider col)
    {
        // The cursor shows the talk icon while the collider has focus; FocusOff puts back the
        // normal cursor.
        CursorUI.Instance.Cursor = CursorType.Talk;
    }
    void NPCCollider_FocusOff(ObserverCollider col)
    {
        CursorUI.Instance.Cursor = CursorType.Normal;
    }

    void NPCCollider_TouchUp(ObserverTouch touch)
    {
    }
    void NPCCollider_TouchDown(ObserverTouch touch)
    {
        // Cutscene cannot be skipped.
        if (CutsceneScript.CannotBreakCurrent || ManagerScript.IsPaused)
        {
            if (CutsceneScript.CanFastForwadCurrent)
                CutsceneScript.PlayingCutscene.FindNextFastForwardMarker();

            return;
        }

        // While the hint highlight is showing or starting, the touch only dismisses it through a
        // cutscene and does not act on the NPC.
        if (ManagerScript.CurrentScene.HintUIScript != null && ManagerScript.CurrentScene.HintUIScript.InHighlightOrStarting)
        {
            ManagerScript.CurrentScene.HintUIScript.HideHighlightWithCutscene(this, touch.TouchCollider);
            return;
        }
        // set always run if
        if(GameConfig.AlwaysRun) DragObserver.Instance.MouseButton = 1;


        // Instantiate an action gizmo.
        ManagerScript.InstantiateTouch(touch.Hit.point, HintGizmo);
        // Perform default action.
        Use(touch.TouchCollider);
    }

    /// <summary>
    /// With an inventory entry selected, its UserData is cast to UIItem, that item's key looks up
    /// the object in AdventureObjects, the object is used on this NPC and the selection is cleared;
    /// with nothing selected the default use runs instead.
    /// </summary>
    public override void Use(ObserverCollider collider)
    {
        // If UI selected.
        if (ManagerScript.GameUI.Selected != null)
        {
            // Get the item.
            AdventureItem item = ManagerScript.AdventureObjects[(ManagerScript.GameUI.Selected.UserData as UIItem).AdventureItem] as AdventureItem;
            ManagerScript.UseWith(this, collider, item);

            ManagerScript.GameUI.DeselectUI();
        }

        else ManagerScript.Use(this, collider);
    }



    /// <summary>
    /// Cleans an adventure NPC.
    /// </summary>
    public void CleanObject()
    {
        // Animation is stopped while the reference still exists, before the fields below are
        // cleared.
        if (AnimationObject != null && AnimationObject.animation != null)
        {
            AnimationObject.animation.Stop();
        }

        // DetachObject must run before NPCCollider is cleared below, or its null check would skip
        // unsubscribing and leave the handlers attached to the collider.
        DetachObject();
        headBone = null;

        NPCObject = null;
        Searcher = null;
        AnimationObject = null;
        NPCAnimation = null;
        NPCCollider = null;
        // Manager and cutscene references are cleared as well, so any method that goes through
        // ManagerScript or CutsceneScript needs them assigned again before use.
        ManagerScript = null;
        CutsceneScript = null;
        CurrentWalker = null;
        IdleBehaviourScript = null;
        PerspectiveScript = null;
    }
    #endregion

    #region Actions

    /// <summary>
    /// Moves towards a direction.
    /// </summary>
    public bool Move(Vector3 target, Vector3 lookAt, bool screen, int animIndex)
    {
        // An index of -1 means the index is chosen from input. With AlwaysRun, the mouse button is
        // forced to 1 and index 1 is used. Otherwise the mouse button is clamped to 0..1, so
        // button 2 gives index 1.
        if (animIndex == -1)
        {
            if (GameConfig.AlwaysRun)
            {
                DragObserver.Instance.MouseButton = 1;
                animIndex = 1;
            }
            else
                animIndex = Mathf.Clamp(DragObserver.Instance.MouseButton, 0, 1);
        }

        // Walking over a screen?
        if (screen)
        {
            // In screen mode the target snaps to the current walker's closest screen node and the
            // look-at becomes that same point; this needs CurrentWalker to be set.
            target = CurrentWalker.FindClosestScreenNode(target).transform.position;
            lookAt = target;
        }

        // The footsteps marker goes to the final target, after any snapping.
        if (ShowFootsteps)
            ManagerScript.CurrentScene.FootstepsScript.SetPosition(target);
        Searcher.TryWalkPosition(CurrentWalker, target, lookAt, animIndex);

        // Returns true regardless of what TryWalkPosition does with the request.
        return true;
    }

    /// <summary>
    /// Short function for simple navigation.
    /// </summary>
    public bool Move(Vector3 target, int animIndex)
    {
        // Forwards with a zero look-at and no screen snapping.
        return Move(target, GameConfig.V3Zero, false, animIndex);
    }

    /// <summary>
    /// Short function for navigation.
    /// </summary>
    public bool Move(Vector3 target, bool screen, int animIndex)
    {
        return Move(target, GameConfig.V3Zero, screen, animIndex);
    }

    public void Move(ArrayList wayPoints, int animationIndex)
    {
        // The waypoint list goes straight to the searcher, skipping footsteps and the -1 index
        // resolution done by the other overloads.
        Searcher.SetPath(wayPoints, animationIndex);
    }

    /// <summary>
    /// Cancels path walk.
    /// </summary>
    public void Stop()
    {
        Searcher.CancelPathWalk();
    }

    /// <summary>
    /// Only for on-screen animations!
    /// </summary>
    public void Teleport(int walker)
    {
        // Keeps the current position and only changes the walker; the NPC must be spawned, since
        // its transform is read here.
        Teleport(walker, NPCObject.transform.position);
    }
    /// <summary>
    /// Only for on-screen animations!
    /// </summary>
    /// <param name="walker"></param>
    /// <param name="position"></param>
    public void Teleport(int walker, Vector3 position)
    {
        // A zero look-at makes the full overload leave the rotation unchanged.
        Teleport(walker, position, Vector3.zero);
    }
    
    public virtual void UpdateSettings(int walker)
    {
        // Indexes Walkers directly, so the walker must be a valid index; settings are applied only
        // if that walker has an entry for this item, and the connection is not changed.
        NPCWalkerSettings settings = ManagerScript.CurrentScene.Walkers[walker].FindSettings(Item);

        if (settings != null)
        {
            AdjustSettings(settings);
        }
    }

    /// <summary>
    /// The previous walker is disabled first, then the position and the searcher's goal are both
    /// set to the new spot, and the new walker is enabled afterwards. A negative walker means no
    /// walker. An unspawned NPC only records in IsConnected whether a walker was requested.
    /// </summary>
    public virtual void Teleport(int walker, Vector3 position, Vector3 lookAt)
    {
        // Remove previous connection.
        if (IsConnected && CurrentWalker != null)
        {
            ManagerScript.DisableWalker(CurrentWalker);
            CurrentWalker = null;
        }

        if (NPCObject != null)
        {
            if(Debugger.AdventureManagerDebugger)
                Debug.Log("[AdventureNPC] Teleporting " + Item + " to " + position + " on surface " + (CurrentWalker != null ? CurrentWalker.name : "NULL"));

            NPCObject.transform.position = position;
            Searcher.SetGoalPosition(position);

            // Walker is valid.
            if (walker >= 0)
            {
                CurrentWalker = ManagerScript.EnableWalker(walker);
                NPCWalkerSettings settings = CurrentWalker.FindSettings(Item);

                if (settings != null)
                {
                    AdjustSettings(settings);
                }
            }
            // No walker.
            else
                IsConnected = false;
        }
        // Not yet spawned, store in data..
        else
            IsConnected = (walker >= 0);


        // Set lookat.
        if (!lookAt.Equals(Vector3.zero) && Searcher != null)
        {
            // A zero look-at means keep the current facing; any other value turns the NPC at once.
            // Searcher is null before spawning and after CleanObject, and the look-at is skipped
            // then.
            Searcher.SetRotateNow(lookAt);
        }
    }

    public void AdjustSettings(NPCWalkerSettings settings)
    {
        // Applies only when the walker asks for perspective and the model has a
        // PerspectiveCorrection. Both sizes are copied and then Refresh is called so they take
        // effect; the collider settings are not used here.
        if (settings.UsePerspective && HasPerspective)
        {
            PerspectiveScript.Perspective.PerspectiveSize = settings.Perspective.PerspectiveSize;
            PerspectiveScript.Perspective.ScalingTargetSize = settings.Perspective.ScalingTargetSize;

            PerspectiveScript.Refresh();
        }
    }
    #endregion

    #region Gameplay
    public void FollowCamera(bool follow, bool immidiately)
    {
       
        // Passing null stops following; following needs a spawned NPC because its transform is
        // passed.
        ManagerScript.Cam2D.SetCameraFollowTarget(follow ? NPCObject.transform : null, immidiately);

    }

    public void ConnectNPC(bool isConnected)
    {
        // Let's have a leading hero.
        if (isConnected)
        {
            // Only one NPC leads at a time: the current hero is disconnected first, which also
            // clears CurrentHero, and then this NPC takes its place.
            if (ManagerScript.CurrentHero != null)
                ManagerScript.CurrentHero.ConnectNPC(false);

            ManagerScript.CurrentHero = this;
            ManagerScript.UpdateHeadLook();
            State |= NPCState.ConnectedToController;

            // Enable controller for this 
            Searcher.IsControllable = true;

            // The subscription made here is removed in the disconnect branch, keeping connect and
            // disconnect calls balanced.
            Searcher.WalkStarted += Searcher_WalkStarted;
        }
        else
        {
            // Remove event binding.
            Searcher.WalkStarted -= Searcher_WalkStarted;

            // Disable controller.
            Searcher.IsControllable = false;
            // Disconnecting clears CurrentHero no matter which NPC it pointed to.
            ManagerScript.CurrentHero = null;
            ManagerScript.UpdateHeadLook();

            FollowCamera(false, false);
            State &= ~NPCState.ConnectedToController;
        }
    }

    void Searcher_WalkStarted()
    {
    }

    public void EnableSearcher(bool enable)
    {
        Searcher.enabled = enable;
    }
    #endregion

    #region Hints
    public override bool CreateHintUI(List<Animation2D> anns)
    {
        // A hint needs a spawned model with a collider that passes IsHintObjectVisible; false
        // tells the caller that no gizmo was made.
        if(NPCObject == null || NPCObject.collider == null)
        {
            if(Debugger.AdventureManagerDebugger)
                Debug.Log("NO npcObject nor collider attached");
            
            return false;
        }
        
        // Check if NPC is visible atm.
        if (!IsHintObjectVisible(NPCObject)) return false;

        UnityEngine.Object ob = ManagerScript.HintPrefabs[HintGizmo];
        // The gizmo is anchored at the head bone when one was found, and otherwise at the centre
        // of the collider's bounds.
        Vector3 pos = (HeadBone != null ? HeadBone.position : NPCObject.collider.bounds.center);
        GameObject inst = UnityEngine.Object.Instantiate(ob, pos, Quaternion.identity) as GameObject;

        // Hint posities fixen!
        pos = inst.transform.localPosition;
        // The object has no parent yet, so its local position equals its world position and the
        // offset applies in world units. Setting the parent below keeps that world position and
        // only resets the local rotation. For example, a head at z 10 gives a gizmo at z 7.
        pos += HintUILocalPositionDelta;
        inst.transform.localPosition = pos;
        inst.transform.localScale = new Vector3(0,0,1);

        inst.transform.parent = ManagerScript.HintTransform;
        inst.transform.localRotation = Quaternion.identity;

        // Collects the prefab's Animation2D component; the entry is null if the prefab has none.
        anns.Add(inst.GetComponent(typeof(Animation2D)) as Animation2D);

        return true;
    }

    public override bool CreateHintStar(List<GameObject> gObjects)
    {
        if (NPCObject == null || NPCObject.collider == null)
        {
            if (Debugger.AdventureManagerDebugger)
                Debug.Log("NO npcObject nor collider attached");

            return false;
        }

        // Check if NPC is visible atm.
        if (!IsHintObjectVisible(NPCObject)) return false;

        UnityEngine.Object ob = ManagerScript.HintStarPrefab;
        Vector3 pos = (HeadBone != null ? HeadBone.position : NPCObject.collider.bounds.center);
        GameObject inst = UnityEngine.Object.Instantiate(ob, pos, Quaternion.identity) as GameObject;

        // Hint posities fixen!
        pos = inst.transform.localPosition;
        // The star sits a further 2 units toward negative z, 5 in total from the anchor, so a head
        // at z 10 puts the star at z 5.
        pos.z -= 2;
        pos += HintUILocalPositionDelta;
        inst.transform.localPosition = pos;
        inst.transform.localScale = new Vector3(0, 0, 1);

        inst.transform.parent = ManagerScript.HintTransform;
        inst.transform.localRotation = Quaternion.identity;

        gObjects.Add(inst);

        return true;
    }

    /// <summary>
    /// Checks if this adventure item has present AI renderers.
    /// </summary>
    /// <param name="collider"></param>
    /// <returns></returns>
    public override bool IsHintObjectVisible(ObserverCollider collider)
    {
        return IsHintObjectVisible(collider.gameObject);
    }

    public override bool IsHintObjectVisible(GameObject gameobject)
    {
        // Visible means the object's own active flag is set and it is not on the invisible NPC
        // layer, so moving the model to that layer with SetLayer hides it from hints.
        return gameobject.active && gameobject.layer != GameConfig.i3DNPCInvisibleLayer;
    }
    #endregion
    #region Fast Forwarding

    /// <summary>
    /// Speeds the NPC to its destination.
    /// </summary>
    public void FastForward()
    {
        // Only need to do this if needed.
        if (Searcher.CurrentState != CharacterState.Still && Searcher.CurrentState != CharacterState.LookAtAfterMove)
        {
            // Does nothing when the NPC is still or only turning after a move.
            if (Searcher.GoDirect)
            {
                Vector3 pos = NPCObject.transform.position;
                Vector3 goal = Searcher.GoalPosition;
                float dist = Vector3.Distance(pos, goal);

                Vector3 nDir = Vector3.Normalize(goal - pos);

                // Covers 90% of the remaining distance, flattened to the horizontal plane. For
                // example, from (0,0,0) to a goal at (10,2,0) the distance is about 10.2, the move
                // is about (9,1.8,0), and dropping y gives (9,0,0).
                Vector3 finalMove = nDir * (dist * .9f);
                finalMove.y = 0;

                NPCObject.transform.position += finalMove;
            }
            else
            {
                // Without a direct walk the NPC jumps straight to the goal and keeps its current
                // height.
                Vector3 newPos = Searcher.GoalPosition; 
                newPos.y = NPCObject.transform.position.y;

                NPCObject.transform.position = newPos;
            }
        }
    }
    #endregion

    #region HeadLook
    /// <summary>
    /// Enables nice head looking on character.
    /// </summary>
    /// <param name="target"></param>
    public void EnableHeadController(Transform target)
    {
        // Does nothing when no searcher is bound.
        if (Searcher != null)
            Searcher.EnableHeadController(target);
    }

    public void DisableHeadController()
    {
        if (Searcher != null)
            Searcher.DisableHeadController();
    }
    #endregion

    #region Etc

    public virtual void PlayHeroIdle()
    {

    }

    public override void SetLayer(int iLayer)
    {
        // The item id plays no part for an NPC; -1 is only a placeholder argument.
        SetLayer(-1, iLayer);
    }

    public override void SetLayer(int itemId, int iLayer)
    {
        if (NPCObject != null)
            SetLayer(NPCObject.transform, iLayer);
    }

    protected void SetLayer(Transform tr, int iLayer)
    {
        // Sets the layer on this transform and then on every descendant, depth first.
        tr.gameObject.layer = iLayer;

        if (tr.GetChildCount() > 0)
        {
            foreach (Transform t in tr)
            {
                SetLayer(t, iLayer);
            }
        }
    }

    public override void SetActive(bool active)
    {
        SetActive(-1, active);
    }

    public override void SetActive(int itemId, bool active)
    {
        // Activates or deactivates the whole hierarchy, and does nothing when unspawned.
        if (NPCObject != null)
            NPCObject.SetActiveRecursively(active);
    }

    public override void EnableRenderer(bool enable)
    {
        EnableRenderer(-1, enable);
    }

    public override void EnableRenderer(int itemId, bool enable)
    {
        if (NPCObject != null)
            EnableRenderer(NPCObject.transform, enable);
    }

    protected void EnableRenderer(Transform tr, bool enable)
    {
        // Objects in the hierarchy without a renderer are skipped.
        if (tr.gameObject.renderer != null)
            tr.gameObject.renderer.enabled = enable;

        // Children are visited even when this object has no renderer, so nested renderers are
        // still reached.
        if (tr.GetChildCount() > 0)
        {
            foreach (Transform t in tr)
            {
                EnableRenderer(t, enable);
            }
        }
    }
    #endregion
}

/// <summary>
/// When put in a walker, this is the settings when that walker is active.
/// </summary>
[Serializable]
public class NPCWalkerSettings
{
    public AdventureItemType NPC;


    #region Perspective
    public PerspectiveInformation Perspective;
    #endregion

    #region Collider
    public Vector3 ColliderPos;
    public Vector3 ColliderSize;
    #endregion

    #region Flags
    public bool UsePerspective;
    public bool UseCollider;
    #endregion

    public NPCWalkerSettings()
    {

    }

    /// <summary>
    /// Copies settings from a another settings pair.
    /// </summary>
    public void CopyFrom(NPCWalkerSettings settings)
    {
        NPC = settings.NPC;
        // A new PerspectiveInformation is created rather than sharing the source's instance; the
        // Vector3 fields are structs and are copied by value.
        Perspective = new PerspectiveInformation();
        Perspective.CopyProperties(settings.Perspective);
        ColliderPos = settings.ColliderPos;
        ColliderSize = settings.ColliderSize;

        UsePerspective = settings.UsePerspective;
        UseCollider = settings.UseCollider;
    }
}
