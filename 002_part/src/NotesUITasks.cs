/*
 * Builds and runs the task list page of a notebook UI. Initialize creates one GUIText per reached
 * task and lays the texts down the left page and then the right page. Long texts are wrapped,
 * finished tasks get a dash overlay, and each entry gets a marker object and a box collider;
 * everything ends hidden. Attach binds the colliders to focus and touch handlers that recolor
 * entries and play each task's sound, and Detach undoes this. The expected order is Initialize,
 * then Attach, Detach and SetVisible while the page is used, and Release to destroy what
 * Initialize created.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public class NotesUITasks : MonoBehaviour, INotesPage
{
    /// <summary>
    /// Initialize fills this with a fixed table, replacing anything set in the inspector; each
    /// entry's TaskId is cast back to AdventureItemType to look up the live task state.
    /// </summary>
    public TaskDescription[] Messages;

    /// <summary>
    /// The flag bits 12 to 15 (4096, 8192, 16384, 32768) sit above TaskMask, which keeps bits 0 to
    /// 11 (0x0fff = 4095), so a task id and these flags can share one int.
    /// </summary>
    public static readonly int TaskStarted = 1 << 12;
    public static readonly int TaskFinished = 1 << 13;
    public static readonly int DoubleLine = 1 << 14;
    public static readonly int TripleLine = 1 << 15;

    public static readonly int TaskMask = 0x0fff;

    /// <summary>
    /// Initialize reads four layout anchors: indexes 0 and 1 give the start and end of the left
    /// page's text width, and 2 and 3 do the same for the right page; 0 and 2 also give the first
    /// text position on each page.
    /// </summary>
    public GameObject[] GUIHelpers;
    /// <summary>
    /// These page objects are shown and hidden together with the left page in SetVisibleLeft; Reset
    /// fills the array with the direct children.
    /// </summary>
    public GameObject[] Elements;

    public Font TasksFont;
    public GameObject TaskPrefab;
    public GameObject ZnacznikPrefab;

    protected Camera cam;

    /// <summary>
    /// Supplies normalFontSize for every created text.
    /// </summary>
    private NotesUI notesScript;

    /// <summary>
    /// Entries placed on each page, in creation order; visibility, Attach, Detach and Release all
    /// walk both lists.
    /// </summary>
    private List<TaskDescription> leftTasks;
    private List<TaskDescription> rightTasks;

    /// <summary>
    /// These are viewport-space positions from 0 to 1, and startLeftPagePos doubles as the running
    /// cursor for the next entry on both pages.
    /// </summary>
    private Vector3 startLeftPagePos;
    private Vector3 startRightPagePos;

    /// <summary>
    /// Available text width per page in screen pixels, compared against GUIText.GetScreenRect
    /// widths when wrapping.
    /// </summary>
    private float widthLeft;
    private float widthRight;

    private float textWidth;

    /// <summary>
    /// Unhighlighted text color, copied from the first left entry's material after layout.
    /// </summary>
    Color normalColor;
    /// <summary>
    /// Highlight color for a focused entry or for one whose sound is playing.
    /// </summary>
    private Color selectColor = new Color(0f, 94f / 255f, 142f / 255f);

    /// <summary>
    /// When true, every task is listed regardless of its state and each one gets a dash overlay.
    /// </summary>
    protected bool testTaskDisplay; // For debugging

    /// <summary>
    /// The entry highlighted for the sound started by the last touch; it is cleared when another
    /// touch stops that sound.
    /// </summary>
    private TaskDescription lastTask = null;
    // A reference to the sound event ID for the last launched sound
    private int lastSoundEventId = -1;

    // -----------------------------------------------------------------------
    /// <summary>
    /// Reset method. Prepares the script for execution.
    /// </summary>
    void Reset()
    {
        // Unity calls Reset when the component is added or reset in the editor, so Elements holds
        // the direct children present at that moment.
        List<GameObject> elems = new List<GameObject>();
        foreach (Transform trans in transform)
        {
            elems.Add(trans.gameObject);
        }

        Elements = elems.ToArray();
    }

    /// <summary>
    /// Must run before any other member, since it creates the lists that the other methods iterate.
    /// </summary>
    public void Initialize(BaseAdventureScene scene, NotesUI notes)
    {
        notesScript = notes;

        Messages = new TaskDescription[]
        {
            new TaskDescription(AdventureItemType.E2_HaczykTask,                   0),
            new TaskDescription(AdventureItemType.E2_WindaTask,                    1),
            new TaskDescription(AdventureItemType.E2_GdzieReksioTask,              2),
            new TaskDescription(AdventureItemType.E2_RuryTask,                     3),
            new TaskDescription(AdventureItemType.E2_GdzieWiezienieTask,           4),
            new TaskDescription(AdventureItemType.E2_AudiencjaTask,                5),
            new TaskDescription(AdventureItemType.E2_Okienko_3Task,                6),
            new TaskDescription(AdventureItemType.E2_FormularzKitTask,             7),
            new TaskDescription(AdventureItemType.E2_ZalacznikTask,                8),
            new TaskDescription(AdventureItemType.E2_SzczepienieTask,              9),
            new TaskDescription(AdventureItemType.E2_SrubkiTask,                   10),
            new TaskDescription(AdventureItemType.E2_LegitymacjaTask,              11),
            new TaskDescription(AdventureItemType.E2_ZdobycSerTask,                12),
            new TaskDescription(AdventureItemType.E2_PieniadzeTask,                13),
            new TaskDescription(AdventureItemType.E2_PlakatyTask,                  14),
            new TaskDescription(AdventureItemType.E2_FarmaTask,                    15),
            new TaskDescription(AdventureItemType.E2_SortowanieTask,               16),
            new TaskDescription(AdventureItemType.E2_FotaBurmistrza,               17),
            new TaskDescription(AdventureItemType.E3_FotaBurmistrzaTask,           18),
            new TaskDescription(AdventureItemType.E3_OdszukacRuchOporuTask,        19),
            new TaskDescription(AdventureItemType.E3_SpotkacRuchuOporuTask,        20),
            new TaskDescription(AdventureItemType.E3_UwolnicReksiaTask,            21),
            
            new TaskDescription(AdventureItemType.E3_OtworzycZsypTask,             22),
            new TaskDescription(AdventureItemType.E3_DziuraWMurze,                 23),
            new TaskDescription(AdventureItemType.E3_PuszkaZeZdjeciamiTask,        24),
            new TaskDescription(AdventureItemType.E4_TestSzpiegaTask,              25),
            new TaskDescription(AdventureItemType.E4_ElephantTask,                 26),
            
            new TaskDescription(AdventureItemType.E4_WydostacSieTask,              27),
            new TaskDescription(AdventureItemType.E5_BadaniePuszki,                28),

            new TaskDescription(AdventureItemType.E5_NaprawaLupaTask,              29),
            new TaskDescription(AdventureItemType.E5_ZdjecieXavieraTask,           30),
            new TaskDescription(AdventureItemType.E5_GdzieSzaletTask,              31),
            new TaskDescription(AdventureItemType.E5_PomnikTask,                   32),
            new TaskDescription(AdventureItemType.E5_MagnesTask,                   33),
            new TaskDescription(AdventureItemType.E6_UwolnicKrolaTask,             34),
            new TaskDescription(AdventureItemType.E6_ZdemaskowacBurmistrzaTask,    35),
            new TaskDescription(AdventureItemType.E6_XavierTask,                   36),
        };

        // Save calculation data
        startLeftPagePos = scene.UICam.WorldToViewportPoint(GUIHelpers[0].transform.position);
        startRightPagePos = scene.UICam.WorldToViewportPoint(GUIHelpers[2].transform.position);
		
        // Page widths are the horizontal screen distance between the paired anchors; for example,
        // anchors at x 200 and 620 give 420 pixels.
        widthLeft = scene.UICam.WorldToScreenPoint(GUIHelpers[1].transform.position).x - scene.UICam.WorldToScreenPoint(GUIHelpers[0].transform.position).x;
        widthRight = scene.UICam.WorldToScreenPoint(GUIHelpers[3].transform.position).x - scene.UICam.WorldToScreenPoint(GUIHelpers[2].transform.position).x;

        cam = scene.UICam;
        leftTasks = new List<TaskDescription>();
        rightTasks = new List<TaskDescription>();

        // Entries fill the left page first; isLeft flips once and never back.
        bool isLeft = true;

        // Local-space offset added to each marker after it is placed at the text's top-left
        // corner.
        Vector3 deltaShield = new Vector3(-1.0f, -0.8f, -0.0f);

        for (int i = 0; i < Messages.Length; i++)
        {
            AdventureTask task = scene.ManagerScript.GetAdventureTask((AdventureItemType)Messages[i].TaskId);
            
            
            // Tasks that are not yet started, or whose item is not spawned, are left out unless
            // testTaskDisplay is set.
            if(!testTaskDisplay && (task.CurrentState == AdventureState.TaskNotStartedYet || task.CurrentState == AdventureState.ItemNotSpawnedYet)) continue;
            

            // Create
            GameObject message = Instantiate(TaskPrefab, startLeftPagePos, Quaternion.identity) as GameObject;
            // The prefab is spawned at the current cursor, and a GUIText reads its transform
            // position as viewport coordinates, so this places the entry on the page.
            message.guiText.fontSize = notesScript.normalFontSize;

            GameObject skreslGO = null;
            // Finished tasks get a clone of the text object before its text is set;
            // CalculateTaskDescription fills that clone with dashes matching each row's width.
            if(testTaskDisplay || task.CurrentState == AdventureState.TaskFinished)
            {
                skreslGO =  Instantiate(message, message.transform.position, message.transform.rotation) as GameObject;
                skreslGO.guiText.fontSize = notesScript.normalFontSize;

                skreslGO.transform.parent = transform;
            }

            // Wraps the text to the page width and returns the wrapped message together with the
            // number of inserted breaks.
            TaskDescription td = CalculateTaskDescription(cam, message.guiText, skreslGO, Messages[i].Message, Messages[i].TaskId, isLeft ? widthLeft : widthRight);

            message.name = "t_" + Messages[i].TaskId;
            message.guiText.text = td.Message;

            // lines is 0 for text that fits and 1 for text wrapped into two rows; only the two-row
            // case adds 0.027 on top of the 0.0325 base step, so a cursor at 0.80 moves to 0.7405.
            if(td.lines == 1)
            {
                startLeftPagePos.y -= 0.027f;
            }

            startLeftPagePos.y -= 0.0325f;


            message.transform.parent = transform;
            message.transform.localRotation = Quaternion.identity;

            // Create marker
            Rect tRect = message.guiText.GetScreenRect(cam);
            // Takes the top-left corner of the text in screen space and maps it to world space,
            // then into this object's local space.
            Vector3 poz = transform.InverseTransformPoint(cam.ScreenToWorldPoint(new Vector3(tRect.xMin, tRect.yMax)));
            poz.z = -2.0f;

            GameObject Znacznik = Instantiate(ZnacznikPrefab) as GameObject;

            // Raises the marker by 30% of its rendered height.
            poz.y = poz.y + ((Znacznik.renderer.bounds.size.y) * 0.3f);

            Znacznik.name = "zn_" + Messages[i].TaskId;
            Znacznik.transform.parent = transform;
            Znacznik.transform.localRotation = Quaternion.identity;
            Znacznik.transform.localPosition = poz + deltaShield;

            // A separate object on the GUI layer receives focus and touch for the entry.
            GameObject collisionGO = new GameObject("txtCollider_" + Messages[i].TaskId);
            collisionGO.layer = GameConfig.iGUILayer;
            collisionGO.transform.parent = transform;
            collisionGO.transform.localPosition = Vector3.zero;
            collisionGO.transform.localRotation = Quaternion.identity;

            // Builds a screen-space box around the text rectangle and grows it to include the
            // marker's minimum corner, so the touch area covers the marker as well.
            Bounds b = new Bounds();
            b.SetMinMax(new Vector3(tRect.xMin, tRect.yMin, cam.nearClipPlane), new Vector3(tRect.xMax, tRect.yMax, cam.nearClipPlane));
            Vector2 tmp = cam.WorldToScreenPoint(Znacznik.renderer.bounds.min);
            b.Encapsulate(new Vector2(tmp.x, tmp.y));

            // Both corners are converted to local space to size the collider object.
            Vector3 minnn = transform.InverseTransformPoint(cam.ScreenToWorldPoint(b.min));
            Vector3 maxxx = transform.InverseTransformPoint(cam.ScreenToWorldPoint(b.max));

            Bounds b2 = new Bounds();
            b2.SetMinMax(minnn, maxxx);

            // The collider centre is pushed 10 units along local z and 0.37 down.
            Vector3 center = b2.center;
            center.z += 10.0f;
            center.y -= 0.37f;

            collisionGO.transform.localPosition = center;
            // A newly added BoxCollider has unit size, so the object's scale alone sets the box to
            // the measured extent.
            collisionGO.transform.localScale = b2.size;
            collisionGO.AddComponent<BoxCollider>();

            ObserverCollider taskCollider = collisionGO.AddComponent<ObserverCollider>();
            // UserData holds the raw id until Attach replaces it with the TaskDescription; the
            // handlers ignore any value that is not a TaskDescription.
            taskCollider.UserData = Messages[i].TaskId;
            // The collider stays inactive until SetVisible shows its page.
            collisionGO.SetActiveRecursively(false);

            if(isLeft)
            {
                // Setup attaches the text, marker, collider and the task's sound event to the
                // description returned by the wrap step.
                leftTasks.Add(td.Setup(message.guiText, Znacznik, taskCollider, task.TaskSoundEvent));
            }
            else
            {
                rightTasks.Add(td.Setup(message.guiText, Znacznik, taskCollider, task.TaskSoundEvent));
            }

            // Once the cursor drops below 0.17, the remaining entries move to the right page's
            // start; this check runs only while on the left page.
            if(isLeft && startLeftPagePos.y < 0.17f)
            {
                isLeft = false;
                startLeftPagePos.x = startRightPagePos.x;
                startLeftPagePos.y = startRightPagePos.y;
            }
        }

        // With no left entries, normalColor keeps its default value.
        if(leftTasks.Count > 0)
        {
            normalColor = leftTasks[0].MessageGUI.material.color;
        }

        // Every created object starts hidden.
        SetVisible(NotesPageVisiblity.Hidden);
    }

    /// <summary>
    /// Measures text by assigning it to ui and reading its screen width. Returns a TaskDescription
    /// with the wrapped message, the overlay's GUIText or null, the id and the break count.
    /// </summary>
    private TaskDescription CalculateTaskDescription(Camera cam, GUIText ui, GameObject skreslGO, string message, int taskId, float width)
    {
        int lines = 0;

        GUIText skreslenieGUI = null;
        
        if(skreslGO != null)
        {
            skreslenieGUI = skreslGO.guiText;
        }

        ui.text = message;
        int lin = 1;

        // Wrapping only happens when the whole message is wider than width; otherwise lines stays
        // 0 and the message is unchanged.
        if(ui.GetScreenRect(cam).width > width)
        {
            lin = 0;
            // Words are appended to lineR one by one; when the candidate row overflows, the
            // previous fitting row (linea) is committed to lineaLast and the overflowing word
            // starts a new row, and lin counts these breaks.
            string[] words = message.Split(' ');
            string linea = string.Empty;
            string lineaLast = string.Empty;
            string lineR = string.Empty;
            for(int w = 0; w < words.Length; w++)
            {
                lineR += words[w];
                ui.text = lineR;

                // For 'aaa bbb ccc' where only 'aaa bbb' fits: at 'ccc' lineaLast becomes 'aaa bbb
                // ', lineR restarts at 'ccc', lin becomes 1, and the result is 'aaa bbb \nccc '.
                if(ui.GetScreenRect(cam).width > width) // Previous line exceeds limit - change line
                {
                    // No newline precedes the first committed row.
                    if(lin > 0)
                    {
                        lineaLast += "\n";
                    }

                    lineaLast += linea;
                    lineR = words[w];
                    lin++;
                }

                lineR += " ";
                linea = lineR;
            }

            // The last open row is joined after a newline, and every row keeps a trailing space.
            message = lineaLast + "\n" + lineR;
            // lines mirrors lin for 1 to 6 breaks; any other count leaves it at 0.
            if(lin == 1) lines = 1;
            if(lin == 2) lines = 2;
            if(lin == 3) lines = 3;
            if(lin == 4) lines = 4;
            if(lin == 5) lines = 5;
            if(lin == 6) lines = 6;
        }

        // For the overlay, each row of the final message gets its own run of dashes.
        if(skreslenieGUI != null)
        {
            string[] textArray = message.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
            string line = string.Empty;
            string lastLine = string.Empty;

            for(int i = 0; i < textArray.Length; i++)
            {
                ui.text = textArray[i];

                line = "-";
                skreslenieGUI.text = line;
                // Adds dashes until the dash text is at least as wide as the row.
                while(ui.GetScreenRect(cam).width > skreslenieGUI.GetScreenRect(cam).width)
                {
                    line += '-';
                    skreslenieGUI.text = line;
                }

                // Then drops the last two dashes; if 12 dashes first cover the row, 10 are kept.
                lastLine += line.Substring(0, line.Length - 2);

                if(i != textArray.Length - 1)
                {
                    lastLine += "\n";
                }
            }

            skreslenieGUI.text = lastLine;

            // The overlay object takes the same t_ name as its text entry.
            skreslenieGUI.name = string.Format("t_{0}", taskId);
        }

        return new TaskDescription(message, skreslenieGUI, taskId, lines);
    }

    // -----------------------------------------------------------------------
    /// <summary>
    /// Releases resources used by this page.
    /// </summary>
    public void Release()
    {
        // Destroys the marker, text object and collider object of each entry, then empties both
        // lists so that later visibility and Attach calls see no entries.
        for(int i = 0; i < leftTasks.Count; i++)
        {
            Destroy(leftTasks[i].Marker);
            Destroy(leftTasks[i].MessageGUI.gameObject);
            Destroy(leftTasks[i].TaskCollider.gameObject);
        }

        for(int i = 0; i < rightTasks.Count; i++)
        {
            Destroy(rightTasks[i].Marker);
            Destroy(rightTasks[i].MessageGUI.gameObject);
            Destroy(rightTasks[i].TaskCollider.gameObject);
        }

        leftTasks.Clear();
        rightTasks.Clear();
    }	

    // -----------------------------------------------------------------------
    /// <summary>
    /// Sets the visibility for elements on left page.
    /// </summary>
    /// <param name="visible">Determines whether left page should be visible.</param>
    private void SetVisibleLeft(bool visible)
    {
        // The page objects in Elements follow the left page only.
        for(int i = 0; i < Elements.Length; i++)
        {
            Elements[i].SetActiveRecursively(visible);
        }

        for(int i = 0; i < leftTasks.Count; i++)
        {
            leftTasks[i].MessageGUI.gameObject.SetActiveRecursively(visible);
            leftTasks[i].Marker.SetActiveRecursively(visible);

            leftTasks[i].TaskCollider.gameObject.SetActiveRecursively(visible);

            if(leftTasks[i].SkreslenieGUI != null)
            {
                leftTasks[i].SkreslenieGUI.gameObject.SetActiveRecursively(visible);
            }
        }
    }

    // -----------------------------------------------------------------------
    /// <summary>
    /// Sets the visibility for elements on right page.
    /// </summary>
    /// <param name="visible">Determines whether right page should be visible.</param>
    private void SetVisibleRight(bool visible)
    {
        for(int i = 0; i < rightTasks.Count; i++)
        {
            rightTasks[i].MessageGUI.gameObject.SetActiveRecursively(visible);
            rightTasks[i].Marker.SetActiveRecursively(visible);
            rightTasks[i].TaskCollider.gameObject.SetActiveRecursively(visible);
            
            if(rightTasks[i].SkreslenieGUI != null)
            {
                rightTasks[i].SkreslenieGUI.gameObject.SetActiveRecursively(visible);
            }
        }
    }

    #region [ Control callbacks ]

    // -----------------------------------------------------------------------
    /// <summary>
    /// Attaches a specified button.
    /// </summary>
    /// <param name="col">A button's collider to attach.</param>
    private void AttachButton(ObserverCollider col)
    {
        col.FocusOn += OnButtonFocusOn;
        col.FocusOff += OnButtonFocusOff;
        col.TouchDown += OnButtonTouchDown;

    }
	
    // -----------------------------------------------------------------------
    /// <summary>
    /// Detaches a specified button.
    /// </summary>
    /// <param name="col">A button's collider to detach.</param>
    private void DetachButton(ObserverCollider col)
    {
        col.FocusOn -= OnButtonFocusOn;
        col.FocusOff -= OnButtonFocusOff;
        col.TouchDown -= OnButtonTouchDown;
    }

    /// <summary>
    /// Resolves the entry from UserData; before Attach runs, UserData is an int id and the cast
    /// yields null.
    /// </summary>
    private void OnButtonFocusOn(ObserverCollider col)
    {
        TaskDescription ne = col.UserData as TaskDescription;
        if(ne == null)
        {
            return;
        }

        ne.MessageGUI.material.color = selectColor;
        if(ne.SkreslenieGUI != null) ne.SkreslenieGUI.material.color = selectColor;
        CursorUI.Instance.Cursor = CursorType.Item;

        // Stopping first restarts the focus sound on every focus change.
        SoundSystem.Instance.StopEvent(SoundSystemEvents.TasksSpeech.Tasks.snd_focus);
        SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.TasksSpeech.Tasks.snd_focus);
    }

    private void OnButtonFocusOff(ObserverCollider col)
    {
        TaskDescription ne = col.UserData as TaskDescription;
        if(ne == null)
        {
            return;
        }

        // Restores normalColor even if the entry's sound is still playing, which also clears its
        // playback highlight.
        ne.MessageGUI.material.color = normalColor;
        if(ne.SkreslenieGUI != null) ne.SkreslenieGUI.material.color = normalColor;
        CursorUI.Instance.Cursor = CursorType.Normal;
    }
	
    // -----------------------------------------------------------------------
    /// <summary>
    /// Called when a specified button was touched.
    /// </summary>
    /// <param name="touch">Touch event object.</param>
    private void OnButtonTouchDown(ObserverTouch touch)
    {
        TaskDescription ne = touch.TouchCollider.UserData as TaskDescription;
        if(ne == null)
        {
            return;
        }

        if(SoundSystem.Instance.IsPlaying(ne.SoundEventId))
        {
            return; // Don't repeatedly play the same sound
        }

        // A different sound that is still playing is stopped, its scheduled deselection is
        // cancelled, and its entry is unhighlighted at once.
        if(SoundSystem.Instance.IsPlaying(lastSoundEventId))
        {
            // Stop sound
            SoundSystem.Instance.StopEvent(lastSoundEventId);
            CancelInvoke("DelselectLast");  // Cancel deselection
            SelectTask(lastTask, false);    // Deselect immediately
            lastTask = null;
        }

        SoundEventPlayer player = SoundSystem.Instance.PlayEventOnce(ne.SoundEventId);
        lastTask = ne;
        // Deselection is scheduled after the length of the clip just started, so the highlight
        // lasts as long as the sound; the string must match the method name DelselectLast for
        // Invoke and CancelInvoke to find it.
        Invoke("DelselectLast", player.LastClipLength);
        lastSoundEventId = ne.SoundEventId;

        SelectTask(ne, true);
    }

    // -----------------------------------------------------------------------
    private void DelselectLast()
    {
        // Runs from Invoke; SelectTask ignores a null lastTask.
        SelectTask(lastTask, false);
    }

    // -----------------------------------------------------------------------
    private void SelectTask(TaskDescription task, bool selected)
    {
        if(task == null)
        {
            return;
        }

        Color color = selected ? selectColor : normalColor;

        task.MessageGUI.material.color = color;
        if(task.SkreslenieGUI != null) task.SkreslenieGUI.material.color = color;
    }
    #endregion

    #region [ INotesPage implementation ]

    // -----------------------------------------------------------------------
    /// <summary>
    /// Shows or hides the elements on the page.
    /// </summary>
    /// <param name="visibility">Visibility flag.</param>
    public void SetVisible(NotesPageVisiblity visibility)
    {
        // Each case sets both pages explicitly, so calls need no particular order; any value other
        // than these four changes nothing.
        switch(visibility)
        {
        case NotesPageVisiblity.Hidden:
            SetVisibleLeft(false);
            SetVisibleRight(false);
            break;

        case NotesPageVisiblity.LeftOnly:
            SetVisibleLeft(true);
            SetVisibleRight(false);
            break;

        case NotesPageVisiblity.RightOnly:
            SetVisibleLeft(false);
            SetVisibleRight(true);
            break;

        case NotesPageVisiblity.Visible:
            SetVisibleLeft(true);
            SetVisibleRight(true);
            break;
        }
    }

    // -----------------------------------------------------------------------
    /// <summary>
    /// Attaches this page.
    /// </summary>
    public void Attach()
    {
        // Stores each TaskDescription in its collider's UserData so the handlers can find it. Each
        // call adds the handlers again, so calls to Attach and Detach should alternate.
        for(int i = 0; i < leftTasks.Count; i++)
        {
            AttachButton(leftTasks[i].TaskCollider);
            leftTasks[i].TaskCollider.UserData = leftTasks[i];
        }

        for(int i = 0; i < rightTasks.Count; i++)
        {
            AttachButton(rightTasks[i].TaskCollider);
            rightTasks[i].TaskCollider.UserData = rightTasks[i];
        }
    }

    // -----------------------------------------------------------------------
    /// <summary>
    /// Detaches this page.
    /// </summary>
    public void Detach()
    {
        for(int i = 0; i < leftTasks.Count; i++)
        {
            // Clearing UserData and removing the handlers leaves the colliders without any
            // response.
            leftTasks[i].TaskCollider.UserData = null;
            DetachButton(leftTasks[i].TaskCollider);
        }

        for(int i = 0; i < rightTasks.Count; i++)
        {
            rightTasks[i].TaskCollider.UserData = null;
            DetachButton(rightTasks[i].TaskCollider);
        }
    }
    #endregion

    #region [ INotesPage Members ]


    public bool CanClose()
    {
        // Closing is never blocked by this page.
        return true;
    }

    #endregion
}
