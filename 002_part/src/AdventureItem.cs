/*
 * Binds an adventure item to its scene colliders and drives it from player input. GraphicsObjects,
 * filled through AddGraphicsObjects, is the shared state. AttachObject subscribes touch and focus
 * handlers on each collider, TouchDown sends a tap through Use to the manager's Use or UseWith,
 * and DetachObject removes the subscriptions again. The same colliders anchor hint markers and
 * stars and receive layer, activation and renderer changes, each applied over its whole transform
 * hierarchy. UIFrames describes the inventory button built by CreateUI and is the only field this
 * class adds to the base serialization.
 */
using UnityEngine;

[AddComponentMenu("Adventure/AdventureItem")]
public class AdventureItem : BaseAdventureItem
{
    /// <summary>
    /// Colliders that represent the item in the scene. Index 0 is treated as the main one, and the
    /// per-index methods below do nothing for indices past the end.
    /// </summary>
    public ObserverCollider[] GraphicsObjects = null;
    /// <summary>
    /// Frame indices read by CreateUI: element 0 is the button frame, and each following pair is
    /// passed to CreateUIGfx.
    /// </summary>
    public int[] UIFrames = null;

    public AdventureItem(Location location, AdventureItemType item, ObjectType itemType, AdventureItemFlags flags, int[] uiFrames) : base(location, item, itemType, flags)
    {
        this.UIFrames = uiFrames;
        // When no enable-mode flag is given, EnableByActive becomes the default, so after these
        // two constructors at least one of the three modes is set.
        if ((this.ItemFlags & (AdventureItemFlags.EnableByActive | AdventureItemFlags.EnableByRenderer | AdventureItemFlags.EnableByLayer)) == 0)
        {
            this.ItemFlags |= AdventureItemFlags.EnableByActive;
        }
    }

    public AdventureItem(Location location, AdventureItemType item, ObjectType itemType, AdventureItemFlags flags) : this(location, item, itemType, flags, null) { }

    public AdventureItem(GameBinaryReader reader) 
        : base(reader)
    {
        // Must read in the same order that Write writes: the base fields first, then UIFrames.
        this.UIFrames = reader.ReadIntArray();
    }

    public override void Write(GameBinaryWriter writer)
    {
        base.Write(writer);
        writer.Write(this.UIFrames);
    }

    public ObserverCollider MainGrahicsObject
    {
        get
        {
            // Returns null instead of throwing when no colliders have been added.
            if (this.GraphicsObjects != null && this.GraphicsObjects.Length > 0)
            {
                return this.GraphicsObjects[0];
            }
            return null;
        }
    }

    /// <summary>
    /// The first call stores the passed array itself, and later calls grow it: 2 existing plus 3
    /// new gives length 5, with the new colliders at indices 2 to 4. Colliders added after
    /// AttachObject get no handlers until AttachObject runs again.
    /// </summary>
    public void AddGraphicsObjects(params ObserverCollider[] objects)
    {
        if (GraphicsObjects == null)
        {
            GraphicsObjects = objects;
        }
        else
        {
            int oldCnt = GraphicsObjects.Length;
            System.Array.Resize(ref GraphicsObjects, oldCnt + objects.Length);
            objects.CopyTo(GraphicsObjects, oldCnt);
        }
    }

    /// <summary>
    /// Drops the colliders, cutscene and manager references without unsubscribing the collider
    /// handlers; DetachObject is the method that removes them.
    /// </summary>
    public void CleanObject()
    {
        this.GraphicsObjects = null;
        this.CutsceneScript = null;
        this.ManagerScript = null;
    }

    public override void AttachObject()
    {
        if (GraphicsObjects == null)
        {
            return;
        }
        foreach (ObserverCollider colliderScript in GraphicsObjects)
        {
            AttachObject(colliderScript);
        }
    }

    /// <summary>
    /// Subscribing twice adds each handler twice, so each AttachObject needs a matching
    /// DetachObject. UserData lets code that holds only the collider find this item.
    /// </summary>
    protected void AttachObject(ObserverCollider colliderScript)
    {
        colliderScript.TouchDown += colliderScript_TouchDown;
        colliderScript.TouchUp += colliderScript_TouchUp;
        colliderScript.FocusOn += colliderScript_FocusOn;
        colliderScript.FocusOff += colliderScript_FocusOff;
        colliderScript.UserData = this;
    }

    protected void DetachObject(ObserverCollider colliderScript)
    {
        colliderScript.TouchDown -= colliderScript_TouchDown;
        colliderScript.TouchUp -= colliderScript_TouchUp;
        colliderScript.FocusOn -= colliderScript_FocusOn;
        colliderScript.FocusOff -= colliderScript_FocusOff;
        colliderScript.UserData = null;
    }

    /// <summary>
    /// Read and cleared by TouchUp. While it is true, a touch-up does not dismiss the hint
    /// highlight.
    /// </summary>
    protected bool moving;

    void colliderScript_FocusOn(ObserverCollider col)
    {
        // Doors get a dedicated hand cursor, and every other hint gizmo gets the red hand.
        CursorUI.Instance.Cursor = (HintGizmo == AdventureManager.HintDoors ? CursorType.CursorHandDoor : CursorType.CursorHandRed);
    }

    void colliderScript_FocusOff(ObserverCollider col)
    {
        CursorUI.Instance.Cursor = CursorType.Normal;
    }

    void colliderScript_TouchUp(ObserverTouch touch)
    {
        // A release while a hint highlight is showing or starting dismisses it through a cutscene
        // and returns early, leaving moving unchanged.
        if (!this.moving && ManagerScript.CurrentScene.HintUIScript != null && ManagerScript.CurrentScene.HintUIScript.InHighlightOrStarting )
        {
            ManagerScript.CurrentScene.HintUIScript.HideHighlightWithCutscene(this, touch.TouchCollider);
            return;
        }
        this.moving = false;
    }

    public void colliderScript_TouchDown(ObserverTouch touch)
    {
        // A blocking cutscene or a pause swallows the tap. The one exception is a cutscene that
        // allows fast-forward, which jumps to its next marker.
        if (CutsceneScript.CannotBreakCurrent || ManagerScript.IsPaused)
        {
            if (CutsceneScript.CanFastForwadCurrent)
            {
                CutsceneScript.PlayingCutscene.FindNextFastForwardMarker();
            }
        }
        else if (ManagerScript.CurrentScene.HintUIScript != null && ManagerScript.CurrentScene.HintUIScript.InHighlightOrStarting)
        {
        }
        else
        {
            // The empty branch above ignores taps during a hint highlight and leaves them to
            // TouchUp. With AlwaysRun, the drag observer is switched to button 1 before the touch
            // marker is spawned at the hit point and the item is used.
            if (GameConfig.AlwaysRun)
            {
                DragObserver.Instance.MouseButton = 1;
            }
            ManagerScript.InstantiateTouch(touch.Hit.point, HintGizmo);
            Use(touch.TouchCollider);
        }
    }

	public override void Use(ObserverCollider collider)
	{
        // A selected inventory button means use-with. Its UIItem names the held item, which is
        // looked up in AdventureObjects and combined with this one, and the selection is cleared
        // afterwards.
        if (ManagerScript.GameUI.Selected != null)
        {
            AdventureItem item = ManagerScript.AdventureObjects[(ManagerScript.GameUI.Selected.UserData as UIItem).AdventureItem] as AdventureItem;
            ManagerScript.UseWith(this, collider, item);
            ManagerScript.GameUI.DeselectUI();
        }
        else
        {
            ManagerScript.Use(this, collider);
        }
	}

    public override void DetachObject()
    {
        if (GraphicsObjects == null)
        {
            return;
        }
        foreach (ObserverCollider colliderScript in GraphicsObjects)
        {
            DetachObject(colliderScript);
        }
    }

    public virtual Animation2D[] CreateUI()
    {
        GameUI ui = AdventureManager.Instance.GameUI;
        // Holds one backdrop, one button and one graphic per UIFrames pair. With 5 frames the size
        // is (5 + 1) / 2 + 1 = 4, built from frame 0 and the pairs (1,2) and (3,4). UIFrames must
        // hold at least one entry.
        Animation2D[] item = new Animation2D[(UIFrames.Length + 1) / 2 + 1];
        item[0] = ui.CreateUIPodklad();
        item[0].name = "pod_" + this.Item;
        Vector3 delta = Vector3.zero;
        item[0].transform.localPosition = delta;
        // Each later layer gets a z value 0.5 lower than the one before it.
        delta.z -= 0.5f;

        item[1] = ui.CreateUIButton(UIFrames[0]);
        item[1].name = this.Item.ToString();
        item[1].transform.localPosition = delta;
        int gfx = 1;
        for (int i = 1; i < UIFrames.Length; i+=2, gfx++)
        {
            item[1 + gfx] = ui.CreateUIGfx(UIFrames[i], UIFrames[i + 1]);
            delta.z -= 0.5f;
            item[1 + gfx].transform.localPosition = delta;
            // Graphic names start at suffix _2, so with 5 frames they are Item_2 and Item_3.
            item[1 + gfx].gameObject.name = this.Item + "_" + (1 + gfx);
        }
        return item;
    }

    public override bool CreateHintUI(System.Collections.Generic.List<Animation2D> anns)
    {
        if (GraphicsObjects == null || GraphicsObjects.Length == 0)
        {
            return false;
        }
        int oldCnt = anns.Count;
        // The marker prefab is chosen by this item's hint gizmo.
        Object prefab = ManagerScript.HintPrefabs[HintGizmo];

        foreach (ObserverCollider col in GraphicsObjects)
        {
            if (!IsHintObjectVisible(col))
            {
                continue;
            }

            Vector3 pos = col.transform.position;

            GameObject gObject = Object.Instantiate(prefab, pos, ManagerScript.Swiat2D.transform.localRotation) as GameObject;
            gObject.transform.Translate(HintUILocalPositionDelta);
            // The new object has no parent yet, so this local position equals its world position
            // after the offset.
            pos = gObject.transform.localPosition;

            Bounds bb = col.collider.bounds;
            // These flags move the marker to an edge of the collider bounds. For a collider 2
            // units high, DownHalfY puts the marker 1 unit below the centre, and setting both
            // opposite flags cancels out.
            if ((this.ItemFlags & AdventureItemFlags.DownHalfY) == AdventureItemFlags.DownHalfY)
            {
                pos.y -= bb.size.y / 2f;
            }
            if ((this.ItemFlags & AdventureItemFlags.UpHalfY) == AdventureItemFlags.UpHalfY)
            {
                pos.y += bb.size.y / 2f;
            }
            if ((this.ItemFlags & AdventureItemFlags.LeftHalfX) == AdventureItemFlags.LeftHalfX)
            {
                pos.x -= bb.size.x / 2f;
            }
            if ((this.ItemFlags & AdventureItemFlags.RightHalfX) == AdventureItemFlags.RightHalfX)
            {
                pos.x += bb.size.x / 2f;
            }
            gObject.transform.localPosition = pos;
            // Zero x and y scale makes the marker start collapsed.
            gObject.transform.localScale = new Vector3(0f, 0f, 1f);
            // Assigning the parent keeps the world position set above.
            gObject.transform.parent = ManagerScript.HintTransform;
            gObject.name = col.name;
            anns.Add(gObject.GetComponent(typeof(Animation2D)) as Animation2D);
        }
        // True only when at least one visible collider produced a marker.
        return anns.Count > oldCnt;
    }

    /// <summary>
    /// Places a star over each visible collider in the same way as CreateHintUI, but from the star
    /// prefab and 2 units lower on z. It returns true even when every collider is hidden.
    /// </summary>
    public override bool CreateHintStar(System.Collections.Generic.List<GameObject> gObjects)
    {
        if (GraphicsObjects == null || GraphicsObjects.Length == 0)
        {
            return false;
        }
        Object prefab = ManagerScript.HintStarPrefab;

        foreach (ObserverCollider col in GraphicsObjects)
        {
            if (!IsHintObjectVisible(col))
            {
                continue;
            }
            Vector3 pos = col.transform.position;

            GameObject gObject = Object.Instantiate(prefab, pos, ManagerScript.Swiat2D.transform.localRotation) as GameObject;
            gObject.transform.Translate(HintUILocalPositionDelta);
            pos = gObject.transform.localPosition;
            pos.z -= 2;   //move towards the camera, 
            Bounds bb = col.collider.bounds;
            if ((this.ItemFlags & AdventureItemFlags.DownHalfY) == AdventureItemFlags.DownHalfY)
            {
                pos.y -= bb.size.y / 2f;
            }
            if ((this.ItemFlags & AdventureItemFlags.UpHalfY) == AdventureItemFlags.UpHalfY)
            {
                pos.y += bb.size.y / 2f;
            }
            if ((this.ItemFlags & AdventureItemFlags.LeftHalfX) == AdventureItemFlags.LeftHalfX)
            {
                pos.x -= bb.size.x / 2f;
            }
            if ((this.ItemFlags & AdventureItemFlags.RightHalfX) == AdventureItemFlags.RightHalfX)
            {
                pos.x += bb.size.x / 2f;
            }
            gObject.transform.localPosition = pos;
            gObject.transform.localScale = new Vector3(0f, 0f, 1f);
            gObject.transform.parent = ManagerScript.HintTransform;
            gObjects.Add(gObject);
        }
        return true;
    }

    /// <summary>
    /// Places a star only for the collider at index. An index past the end or a hidden collider
    /// adds nothing but still returns true; false comes only from an item with no colliders.
    /// </summary>
    public override bool CreateHintStar(System.Collections.Generic.List<GameObject> gObjects, int index)
    {
        if (GraphicsObjects == null || GraphicsObjects.Length == 0)
        {
            return false;
        }
        Object prefab = ManagerScript.HintStarPrefab;
        if (index < GraphicsObjects.Length )
        {
            ObserverCollider col = GraphicsObjects[index];

            if (!IsHintObjectVisible(col))
            {
                return true;
            }
            Vector3 pos = col.transform.position;

            GameObject gObject = Object.Instantiate(prefab, pos, ManagerScript.Swiat2D.transform.localRotation) as GameObject;
            gObject.transform.Translate(HintUILocalPositionDelta);
            pos = gObject.transform.localPosition;
            pos.z -= 2;   //move towards the camera, 
            Bounds bb = col.collider.bounds;
            if ((this.ItemFlags & AdventureItemFlags.DownHalfY) == AdventureItemFlags.DownHalfY)
            {
                pos.y -= bb.size.y / 2f;
            }
            if ((this.ItemFlags & AdventureItemFlags.UpHalfY) == AdventureItemFlags.UpHalfY)
            {
                pos.y += bb.size.y / 2f;
            }
            if ((this.ItemFlags & AdventureItemFlags.LeftHalfX) == AdventureItemFlags.LeftHalfX)
            {
                pos.x -= bb.size.x / 2f;
            }
            if ((this.ItemFlags & AdventureItemFlags.RightHalfX) == AdventureItemFlags.RightHalfX)
            {
                pos.x += bb.size.x / 2f;
            }
            gObject.transform.localPosition = pos;
            gObject.transform.localScale = new Vector3(0f, 0f, 1f);
            gObject.transform.parent = ManagerScript.HintTransform;
            gObjects.Add(gObject);
        }

        return true;
    }

    /// <summary>
    /// Destroys the GameObjects behind an array returned by CreateUI.
    /// </summary>
    public void ReleaseUI(Animation2D[] uis)
    {
        for (int i = 0; i < uis.Length; i++)
        {
            GameObject.Destroy(uis[i].gameObject);
        }
    }

    public void UpdateUI()
    {
        ManagerScript.GameUI.UpdateButtonGfx(this);
    }

    /// <summary>
    /// Applies the layer to each collider and its full child hierarchy.
    /// </summary>
    public override void SetLayer(int iLayer)
    {
        if (GraphicsObjects == null) return;
        for (int i = 0; i < GraphicsObjects.Length; i++)
        {
            SetLayer(i, iLayer);
        }
    }

    public override void SetLayer(int itemId, int iLayer)
    {
        if (GraphicsObjects == null || GraphicsObjects.Length <= itemId) return;
        SetLayer(GraphicsObjects[itemId].transform, iLayer);
    }

    /// <summary>
    /// Recurses because setting a GameObject's layer does not change the layers of its children.
    /// </summary>
    protected void SetLayer(Transform tr, int iLayer)
    {
        tr.gameObject.layer = iLayer;

        if (tr.GetChildCount() > 0)
        {
            foreach (Transform trCh in tr)
            {
                SetLayer(trCh, iLayer);
            }
        }
    }

    public override void SetActive(bool active)
    {
        if (GraphicsObjects == null) return;
        for (int i = 0; i < GraphicsObjects.Length; i++)
        {
            SetActive(i, active);
        }
    }

    public override void SetActive(int itemId, bool active)
    {
        if (GraphicsObjects == null || GraphicsObjects.Length <= itemId) return;
        SetActive(GraphicsObjects[itemId].transform, active);
    }

    protected void SetActive(Transform tr, bool active)
    {
        // SetActiveRecursively already covers all descendants, so no explicit recursion is needed
        // here.
        tr.gameObject.SetActiveRecursively(active);
    }

    public override void EnableRenderer(bool enable)
    {
        if (GraphicsObjects == null) return;
        for (int i = 0; i < GraphicsObjects.Length; i++)
        {
            EnableRenderer(i, enable);
        }
    }

    public override void EnableRenderer(int itemId, bool enable)
    {
        if (GraphicsObjects == null || GraphicsObjects.Length <= itemId) return;
        EnableRenderer(GraphicsObjects[itemId].transform, enable);
    }

    /// <summary>
    /// Recurses through the children, since changing one renderer leaves the child renderers as
    /// they were.
    /// </summary>
    protected void EnableRenderer(Transform tr, bool enable)
    {
        // Objects in the hierarchy without a renderer are skipped.
        if (tr.gameObject.renderer != null)
            tr.gameObject.renderer.enabled = enable;

        if (tr.GetChildCount() > 0)
        {
            foreach (Transform trCh in tr)
            {
                EnableRenderer(trCh, enable);
            }
        }
    }
}
