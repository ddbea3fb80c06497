/*
 * Drives the save and load page of the notes, which shows one entry per save slot. A slot's header
 * is read either from a file (Windows player) or from a Base64 string in PlayerPrefs, and turned
 * into a label and a location frame. Touching a usable slot plays a sound, spawns two tinted
 * copies of its location picture and enables Update, which fades the shared particle material's
 * alpha over `duration`. When the fade ends, Update calls UseSlot. On the load page UseSlot hands
 * the slot to the notes for loading. On the save page it saves, refreshes the slot, fades back out
 * and then removes the copies. `usingSlot` blocks other touches and closing while this runs.
 */
using UnityEngine;

public class NotesUILoadSave : MonoBehaviour, INotesPage
{
    /// <summary>
    /// Compared with the notes' current or next page cast to int: page value 0 means the load page,
    /// and any other value is treated as the save page.
    /// </summary>
    private const int PageLoad = 0;

    /// <summary>
    /// Indices into AdventureManager.Instance.Messages.Messages; LocationToMessage maps each
    /// location to one of the first sixteen.
    /// </summary>
    private const int
        NOTES_PLANSZA_WYSYPISKO = 37,
        NOTES_PLANSZA_WIEZIENIE = 38,
        NOTES_PLANSZA_PRZEDSIEDZIBA_BURMISTRZA = 39,
        NOTES_PLANSZA_RYNEK = 40,
        NOTES_PLANSZA_FARMA = 41,
        NOTES_PLANSZA_SIEDZIBA_BURMISTRZA = 42,
        NOTES_PLANSZA_RUCH_OPORU = 43,
        NOTES_PLANSZA_PIWNICE_KRETESA1 = 44,
        NOTES_PLANSZA_PIWNICE_KRETESA2 = 45,
        NOTES_PLANSZA_ZSYP = 46,
        NOTES_PLANSZA_WIOSKA = 47,
        NOTES_PLANSZA_GROTA_WEZA = 48,
        NOTES_PLANSZA_WNETRZE_WEZA = 49,
        NOTES_PLANSZA_SKLEPIENIE = 50,
        NOTES_PLANSZA_DNO_JEZIORA = 51,
        NOTES_PLANSZA_GNIAZDO_SZCZUROW = 52,
        NOTES_PLANSZA_EMPTY = 61,
        NOTES_PLANSZA_EPISODE = 62;

   /// <summary>
   /// startAlpha, deltaAlpha, duration and elapsed are the four arguments SetValue passes to
   /// easeFunc to get the tint alpha each frame.
   /// </summary>
   private float startAlpha;
    public StorageSlot[] Slots;
    public GameObject LoadSign;

    private bool initialized;
	public Material ParticleMat;
	protected float elapsed = 0;
	private float deltaAlpha = 0.25f;
	private float duration = 1.0f;
	protected Color curColor;
	
	/// <summary>
	/// -1 when idle; otherwise the index of the slot whose effect is running, which makes CanClose
	/// false and makes Slot_TouchDown ignore touches.
	/// </summary>
	protected int usingSlot;

	protected NotesUI notesScript;

    protected GameObject[] partileHighligt = new GameObject[2];
    protected EaseFloat easeFunc = Animate.FloatDelegates[(int)Ease.Linear];
	
    private AdventureManager managerScript;
    /// <summary>
    /// True only during the fade that follows a save, so the next UseSlot call removes the effect
    /// objects instead of saving again.
    /// </summary>
    private bool saved = false;
    private GameObject[] effectObj;
    /// <summary>
    /// Taken from slot 0's message material in Initialize and restored on focus loss after the blue
    /// highlight.
    /// </summary>
    private Color normalColor;

    /// <summary>
    /// Disables Update until a slot is used, then places each slot label. Slots must hold at least
    /// one entry, since slot 0's material colour is read at the end.
    /// </summary>
    public void Initialize(BaseAdventureScene scene, NotesUI notes)
    {
        managerScript = scene.ManagerScript;
        this.enabled = false;
		usingSlot = -1;

        notesScript = notes;

        effectObj = new GameObject[2];

        for (int i = 0; i < Slots.Length; ++i)
        {
            Vector3 newPos = Slots[i].GUITextHelper.transform.position;

            // GUIText is positioned in viewport space (0 to 1 across the screen), so each helper's
            // world position is projected through the UI camera first.
            newPos = scene.UICam.WorldToViewportPoint(newPos);
            Slots[i].uiMessage.transform.localPosition = newPos;
            Slots[i].uiMessage.fontSize = notesScript.loadFontSize;
        }

        normalColor = Slots[0].uiMessage.material.color;
    }

    public void Release()
    {
    }

    private void UpdateAllSlots()
    {
        for (int i = 0; i < Slots.Length; ++i)
            UpdateSlot(i);
    }

    /// <summary>
    /// Frame 0 is also what LocationToFrame returns for unlisted locations, so empty slots share
    /// that picture.
    /// </summary>
    private void MakeSlotInvalid(StorageSlot slot)
    {
        slot.Valid = false;

        slot.uiMessage.text = AdventureManager.Instance.Messages.Messages[NOTES_PLANSZA_EMPTY];

        slot.locAnn.SetFrame(0);
    }

    /// <summary>
    /// Episode1 and Episode2 both show as episode 1. Any other value shows its enum number.
    /// </summary>
    public static int GetLogicEpisode(Episode ep)
    {
        return ep == Episode.Episode1 || ep == Episode.Episode2 ? 1 : (int)ep;
    }

    /// <summary>
    /// Reads the slot header in a fixed order: an int32, then location and episode as int32 values,
    /// then an int64 file time. For example, slot 2 gives "2. &lt;location name&gt;", a newline,
    /// "&lt;episode label&gt;: 1" for Episode2, and the local date. Slot 0 is labelled QUICK SAVE
    /// instead of by location.
    /// </summary>
    private void UpdateSlot(int idx)
    {
        StorageSlot s = Slots[idx];

        // Unoccupied slots get the empty text and frame 0 and are marked invalid, which blocks
        // them on the load page.
        if (!AdventureManager.Instance.IsSlotOccupied(idx))
        {
            MakeSlotInvalid(s);

            return;
        }

        s.Valid = true;

        GameBinaryReader gs = null;  

        // If opening the file throws, a warning is logged and the method returns early, so the
        // slot keeps its earlier text and frame.
        if (Application.platform == RuntimePlatform.WindowsPlayer)
        {
            gs = null;

            try
            {
                string path = AdventureManager.Instance.GetSaveGamePathName(idx);


                System.IO.Stream str = System.IO.File.Open(path, System.IO.FileMode.Open);

                gs = new GameBinaryReader(str);
            }
            catch (System.Exception ex)
            {
                Debug.LogWarning("Error reading save game " + ex);
            }

                if (gs == null)
                    return;
        }
        else
        {
            // The same path name string serves as the PlayerPrefs key here, and its value is
            // decoded from Base64 before being read as binary.
            byte[] data = System.Convert.FromBase64String(PlayerPrefs.GetString(AdventureManager.Instance.GetSaveGamePathName(idx)));

            System.IO.MemoryStream str = new System.IO.MemoryStream(data);

            gs = new GameBinaryReader(str);
        }

        int bytes = gs.ReadInt32();

        s.location = (Location)gs.ReadInt32();
        s.episode = (Episode)gs.ReadInt32();
        s.date = gs.ReadInt64();
        

        gs.Close();

        System.Text.StringBuilder resMessage = new System.Text.StringBuilder();

        if (idx == 0)
        {
            resMessage.Append("QUICK SAVE");
        }
        else
        {
            resMessage.Append(idx);
            resMessage.Append(". ");
            // LocationToMessage throws for any location missing from its switch, such as Lupa,
            // even though LocationToFrame gives Lupa frame 9.
            resMessage.Append(AdventureManager.Instance.Messages.Messages[LocationToMessage(s.location)]);
        }
        resMessage.Append('\n');
        resMessage.AppendFormat("{0}: {1}\n", AdventureManager.Instance.Messages.Messages[NOTES_PLANSZA_EPISODE], GetLogicEpisode(s.episode));
        // The stored value is a UTC Windows file time, shown in local time with the culture's
        // short date and time pattern ("g").
        resMessage.Append(System.DateTime.FromFileTimeUtc(s.date).ToLocalTime().ToString("g"));

        s.locAnn.SetFrame(LocationToFrame(s.location));
		

        s.uiMessage.text = resMessage.ToString();
    }

    /// <summary>
    /// Frames 1 to 17 belong to the listed locations; any other value falls back to frame 0, the
    /// empty-slot frame.
    /// </summary>
    public static int LocationToFrame(Location loc)
    {
        switch (loc)
        {
            case Location.PiwnicaKretesa1:
                return 1;
            case Location.PiwnicaKretesa2:
                return 2;
            case Location.DnoJeziora:
                return 3;
            case Location.Rynek:
                return 4;
            case Location.Wysypisko:
                return 5;
            case Location.Farma:
                return 6;
            case Location.GniazdoSzczurow:
                return 7;
            case Location.GrotaWeza:
                return 8;
            case Location.Lupa:
                return 9;
            case Location.RuchOporu:
                return 10;
            case Location.PrzedSiedzibaBurmistrza:
                return 11;
            case Location.SiedzibaBurmistrza:
                return 12;
            case Location.Sklepienie:
                return 13;
            case Location.WnetrzeWeza:
                return 14;
            case Location.Wiezienie:
                return 15;
            case Location.Wioska:
                return 16;
            case Location.Zsyp:
                return 17;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Unlike LocationToFrame there is no fallback here: an unlisted location throws a
    /// UnityException.
    /// </summary>
    public static int LocationToMessage(Location loc)
    {
        switch (loc)
        {
            case Location.Wysypisko:
                return NOTES_PLANSZA_WYSYPISKO;
            case Location.Wiezienie:
                return NOTES_PLANSZA_WIEZIENIE;
            case Location.PrzedSiedzibaBurmistrza:
                return NOTES_PLANSZA_PRZEDSIEDZIBA_BURMISTRZA;
            case Location.Rynek:
                return NOTES_PLANSZA_RYNEK;
            case Location.Farma:
                return NOTES_PLANSZA_FARMA;
            case Location.SiedzibaBurmistrza:
                return NOTES_PLANSZA_SIEDZIBA_BURMISTRZA;
            case Location.RuchOporu:
                return NOTES_PLANSZA_RUCH_OPORU;
            case Location.PiwnicaKretesa1:
                return NOTES_PLANSZA_PIWNICE_KRETESA1;
            case Location.PiwnicaKretesa2:
                return NOTES_PLANSZA_PIWNICE_KRETESA2;
            case Location.Zsyp:
                return NOTES_PLANSZA_ZSYP;
            case Location.Wioska:
                return NOTES_PLANSZA_WIOSKA;
            case Location.GrotaWeza:
                return NOTES_PLANSZA_GROTA_WEZA;
            case Location.WnetrzeWeza:
                return NOTES_PLANSZA_WNETRZE_WEZA;
            case Location.Sklepienie:
                return NOTES_PLANSZA_SKLEPIENIE;
            case Location.DnoJeziora:
                return NOTES_PLANSZA_DNO_JEZIORA;
            case Location.GniazdoSzczurow:
                return NOTES_PLANSZA_GNIAZDO_SZCZUROW;
            default:
                throw new UnityException("Unknown location");
        }

    }

    /// <summary>
    /// The left page holds slots 0 to 2 plus LoadSign, so Slots needs at least three entries.
    /// Before hiding, the sign's frame is set to 1 if the next page is the load page, otherwise 0.
    /// </summary>
    private void SetVisibleLeft(bool visible)
    {
        for (int i  = 0; i < 3; ++i)
        {
            Slots[i].parent.SetActiveRecursively(visible);
            Slots[i].uiMessage.gameObject.SetActiveRecursively(visible);
        }

        if (!visible)
        {
            Animation2D anim2d = LoadSign.GetComponent<Animation2D>();

            anim2d.SetFrame((int)notesScript.NextPage == PageLoad ? 1 : 0);
        }

        LoadSign.SetActiveRecursively(visible);
    }

    /// <summary>
    /// Every slot from index 3 onward belongs to the right page.
    /// </summary>
    private void SetVisibleRight(bool visible)
    {
        for (int i  = 3; i < Slots.Length; ++i)
        {
            Slots[i].parent.SetActiveRecursively(visible);
            Slots[i].uiMessage.gameObject.SetActiveRecursively(visible);

		}

	}

	/// <summary>
	/// Runs its body once. UpdateAllSlots is invoked by name 0.1 seconds later, so slot labels fill
	/// in shortly after the page first appears, and renaming that method would silently stop the
	/// call.
	/// </summary>
	private void Initialize()
	{
		if (!initialized)
		{
			initialized = true;

			Invoke("UpdateAllSlots", 0.1f);
		}
	}

	public void SetVisible(NotesPageVisiblity visibility)
	{
		Initialize();


        switch (visibility)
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

    /// <summary>
    /// Attach and Detach must be called in pairs; attaching twice would subscribe each handler
    /// twice and run it twice per event.
    /// </summary>
    public void Attach()
    {
        for (int i = 0; i < Slots.Length; ++i)
        {
            Slots[i].touch.TouchDown += Slot_TouchDown;
            Slots[i].touch.FocusOn += Slot_FocusOn;
            Slots[i].touch.FocusOff += Slot_FocusOff;
        }
    }

    public void Detach()
    {
        for (int i = 0; i < Slots.Length; ++i)
        {
            Slots[i].touch.TouchDown -= Slot_TouchDown;
            Slots[i].touch.FocusOn -= Slot_FocusOn;
            Slots[i].touch.FocusOff -= Slot_FocusOff;
        }
    }

    public bool CanClose()
    {
        return usingSlot < 0;
    }

    /// <summary>
    /// Ignored while another slot is in use. The slot is found by matching its collider, and on the
    /// load page an invalid slot is rejected after usingSlot is briefly set.
    /// </summary>
    private void Slot_TouchDown(ObserverTouch touch)
    {
		if (usingSlot >= 0)
			return;

		StorageSlot val = null;

        for (int i = 0; i < Slots.Length; ++i)
        {
            if (Slots[i].touch == touch.TouchCollider)
            {
                val = Slots[i];
                break;
            }
        }

		if (val == null)
			return;


		usingSlot = System.Array.IndexOf(Slots, val);

		if ((int)notesScript.Page == PageLoad && !val.Valid)
        {
            usingSlot = -1;
            return;
        }

        SoundSystem.Instance.PlayEventOnce((int)notesScript.Page == PageLoad ?
                SoundSystemEvents.TasksSpeech.Tasks.snd_load :
                SoundSystemEvents.TasksSpeech.Tasks.snd_save);

        // Two copies of the location picture are parented beside the original and moved 0.5
        // towards the camera along z. One is shifted 0.2 along x and the other 0.2 down along y.
        GameObject obj = Instantiate(val.locAnn.gameObject, val.locAnn.transform.position, val.locAnn.transform.rotation) as GameObject;
        
        effectObj[0] = obj;
        
        obj.transform.parent = val.locAnn.gameObject.transform.parent;
        
        Vector3 cp = obj.transform.localPosition;
                
        cp.z -= 0.5f;
        cp.x += 0.2f;
        
        obj.transform.localPosition = cp;
       
        // Both copies share ParticleMat, so the tint that SetValue writes to it fades them
        // together.
        obj.renderer.sharedMaterial = ParticleMat;
        
        partileHighligt[0] = obj;

        obj = Instantiate(val.locAnn.gameObject, val.locAnn.transform.position, val.locAnn.transform.rotation) as GameObject;
        
        effectObj[1] = obj;
        
        obj.transform.parent = val.locAnn.gameObject.transform.parent;
        
        cp = obj.transform.localPosition;
        
        cp.z -= 0.5f;
        cp.y -= 0.2f;
        
        obj.transform.localPosition = cp;
        
        obj.renderer.sharedMaterial = ParticleMat;
        
        partileHighligt[1] = obj;

        // Restarts the fade-in from alpha 0 with a change of 0.25 over `duration` (1 second).
        elapsed = 0;
        startAlpha = 0;
        deltaAlpha = 0.25f;

        curColor = new Color(1, 1, 1, startAlpha);
        ParticleMat.SetColor("_TintColor", curColor);

        this.enabled = true;

        // The cursor stays locked until UseSlot finishes the post-save cleanup.
        CursorUI.Instance.Locked = true;        
    }

    /// <summary>
    /// The Item cursor is set even for slots that are then skipped. Only usable slots get the blue
    /// text and the focus sound, which is stopped first so it restarts.
    /// </summary>
    private void Slot_FocusOn(ObserverCollider col)
    {
        CursorUI.Instance.Cursor =CursorType.Item;

		StorageSlot val = null;
	
		for (int i = 0; i < Slots.Length; ++i)
		{
			if (Slots[i].touch == col)
			{
				val = Slots[i];
				break;
			}
		}
	
		if (val == null || ((int)notesScript.Page == PageLoad && !val.Valid))
			return;

		val.uiMessage.material.color = Color.blue;
        SoundSystem.Instance.StopEvent(SoundSystemEvents.TasksSpeech.Tasks.snd_focus);
        SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.TasksSpeech.Tasks.snd_focus);
	}

    /// <summary>
    /// For skipped slots the cursor is not reset here.
    /// </summary>
    private void Slot_FocusOff(ObserverCollider col)
    {
        StorageSlot val = null;

        for (int i = 0; i < Slots.Length; ++i)
        {
            if (Slots[i].touch == col)
            {
                val = Slots[i];
                break;
            }
        }

        if (val == null || ((int)notesScript.Page == PageLoad && !val.Valid))
            return;

        CursorUI.Instance.Cursor = CursorType.Normal;

        val.uiMessage.material.color = normalColor;
    }

    /// <summary>
    /// Called by Update when a fade completes. The first call acts on the slot; after a save, a
    /// second call ends the sequence by unlocking the cursor, clearing usingSlot and destroying
    /// both copies.
    /// </summary>
    public void UseSlot()
    {
		this.enabled = false;

        if (saved)
        {
            CursorUI.Instance.Locked = false;
            usingSlot = -1;

            for (int i = 0; i < effectObj.Length; ++i)
            {
                Destroy(effectObj[i]);
                effectObj[i] = null;
            }

            saved = false;
        }
        else
        {
            if ((int)notesScript.Page == PageLoad)
            {
                notesScript.CloseWithLoad(usingSlot);
            }
            else
            {
                // After saving, the slot header is read again so the label shows the new save. A
                // reverse fade from 0.25 down by 0.25 then starts, and `saved` marks it as the
                // final phase.
                managerScript.SaveGame(usingSlot);

                UpdateSlot(usingSlot);

                startAlpha = 0.25f;
                deltaAlpha = -0.25f;
                elapsed = 0;
                this.enabled = true;

                saved = true;
            }
        }
	}
	
	private void SetValue()
	{
		curColor.a = easeFunc(elapsed, startAlpha, deltaAlpha, duration);
		ParticleMat.SetColor("_TintColor", curColor);
	}

	/// <summary>
	/// Runs only while the component is enabled. Elapsed is clamped to `duration` so the last
	/// SetValue uses the fade's end time before UseSlot takes over.
	/// </summary>
	void Update()
	{
		elapsed += Time.deltaTime;

		if (elapsed > duration)
		{
			elapsed = duration;
			SetValue();
			UseSlot();

			return;
		}

		SetValue();
	}
}
