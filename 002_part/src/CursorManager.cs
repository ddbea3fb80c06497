/*
 * Draws a software cursor with IMGUI. A single scene component is created on first use and loads a
 * texture and hot spot for each cursor type from Resources. Static callers choose the current
 * type, and each OnGUI pass draws that texture under the mouse. Nothing is drawn before Initialize
 * has run, or for a type with no loaded entry, such as Invisible.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Manages cursors.
/// </summary>
public class CursorManager : MonoBehaviour
{
    /// <summary>
    /// A texture plus the pixel offset inside it that sits on the mouse point.
    /// </summary>
    class CursorDesc
    {
        public Texture2D texture;
        public Vector2 hotSpot;

        public CursorDesc(Texture2D t, Vector2 h)
        {
            texture = t;
            hotSpot = h;
        }
    }

	public CursorType currentCursor;
    private bool initialized;
    private Dictionary<CursorType, CursorDesc> cursorTextures = new Dictionary<CursorType, CursorDesc>();

    Rect cursorRect = new Rect();



	public static CursorManager instance = null;

    public static CursorManager Instance
	{
		get
		{
            if (!Application.isPlaying)
            {
                Debug.LogWarning("Adventure Manager cannot be called in Editor mode - returning null ");
                return null;
            }
			if (instance == null)
				instance = CreateInstance();
			return instance;
		}
	}

    /// <summary>
    /// Reuses a CursorManager already in the scene, or adds one to a new GameObject. Either way
    /// Initialize runs, and its flag makes a repeat call do nothing.
    /// </summary>
    public static CursorManager CreateInstance()
	{
        CursorManager manager = (CursorManager)FindObjectOfType(typeof(CursorManager));
        if (manager == null)
        {

            GameObject go = new GameObject("CursorManager");
            manager = (CursorManager)go.AddComponent(typeof(CursorManager));
            manager.Initialize();
        }
        else
        {
            manager.Initialize();
        }
        return manager;
	}

	/// <summary>
	/// Goes through Instance, so the first call creates and initializes the manager.
	/// </summary>
	public static void SetCurrentCursor(CursorType id)
	{
		if (id == CursorManager.Instance.currentCursor)
		{
			// avoid unnessasary textures switching
			return;
		}

		CursorManager.Instance.currentCursor = id;
	}

    /// <summary>
    /// Loads all cursors from the Cursors resource folder.
    /// </summary>
    public CursorManager Initialize()
    {
        if (!initialized)
        {
            try
            {
                foreach (var val in System.Enum.GetValues(typeof(CursorType)))
                {
                    CursorType cursorType = (CursorType)val;
					if (cursorType == CursorType.Invisible)
						continue;

                    Texture2D texture = (Texture2D)Resources.Load("Cursors/" + cursorType.ToString(), typeof(Texture2D));
                    // Hourglass is anchored at its centre, so a 32x32 texture gives hot spot (16,
                    // 16). Every other type is anchored at its top-left corner (0, 0).
                    cursorTextures[cursorType] = new CursorDesc(texture, new Vector2(cursorType == CursorType.Hourglass ? texture.width / 2f : 0f, cursorType == CursorType.Hourglass ? texture.height / 2f : 0f));
                }
            }
            catch (Exception e)
            {
                if (Debug.isDebugBuild)
                {
                    Debug.LogWarning("Command line exception: " + e.Message);
                }
            }
            // Set even after an exception, so types loaded before the failure stay and loading is
            // not retried.
            initialized = true;
        }
        return this;
    }

	// Keeps the texture updated with the latest values of the cursor's position
    void OnGUI()
    {
        if (!initialized)
            return;

        CursorDesc cd;
        if (!cursorTextures.TryGetValue(currentCursor, out cd))
            return;
        var mpos = Input.mousePosition;
        Vector2 hotspot = cd.hotSpot;
        cursorRect.x = mpos.x - hotspot.x;
        // Input.mousePosition counts y up from the bottom, while GUI rectangles count down from
        // the top. With a 600-pixel screen, mouse y 100 and hot spot y 0, the rectangle starts at
        // y 500.
        cursorRect.y = (Screen.height - mpos.y) - hotspot.y;
        var tex = cd.texture;
        cursorRect.width = tex.width;
        cursorRect.height = tex.height;
        GUI.DrawTexture(cursorRect, tex);
    }
}
