/*
 * Runs a touch menu of five boards laid out in one scene, moving a single camera between them and
 * reacting to collider touches. Start reads saved options, loads message texts, fills the
 * save-slot labels from save-file headers and hooks each button array to TouchDown/TouchUp
 * handlers. Each handler finds the touched collider's index, casts it to that board's enum and
 * passes it to a per-board Action method. Action methods act only when currentBoard matches and
 * cameraKeyFrame is not playing, and SwitchBoard is the single place that changes currentBoard and
 * starts camera moves. Option toggles keep their flags, GameConfig and indicator scales in step,
 * while the web-save popups start requests on AdventureManager and poll its answerString each
 * frame until it is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

public class IPadMenuScript : MonoBehaviour
{
    #region Enums and Structs

    /// <summary>
    /// Menu screens. Each member's numeric value is also the index into menuBackgrounds that
    /// GatherAvailableCameraSpots reads to find that board's camera target, so the backgrounds must
    /// be ordered Main, Continue, Options, Credits, Websave in the inspector.
    /// </summary>
    public enum Boards
    {
        Main,
        Continue,
        Options,
        Credits,
        Websave
    }

    /// <summary>
    /// Main board buttons. The touch handlers cast an index in mainButtons straight to this enum,
    /// so the inspector array must list its colliders in exactly this order or the wrong action
    /// runs.
    /// </summary>
    public enum MainButtons
    {
        LoadGame,
        Credits,
        NewGame,
        Options,
        Continue,
        Mail,
        Facebook,
        Twitter,
        Websave
    }


    /// <summary>
    /// Load board buttons in continueButtons order. Save0 to Save5 have the values 1 to 6, and
    /// ContinueButton_Action subtracts one to get an index into slots, so Save0 opens slot 0, the
    /// quick save, and Save5 opens slot 5.
    /// </summary>
    public enum ContinueButtons
    {
        Back,
        Save0,
        Save1,
        Save2,
        Save3,
        Save4,
        Save5
    }


        public enum LoadType
    {
        Localsave,
        Websave
    }


        /// <summary>
        /// Web-save board buttons in websaveButtons order; WebsaveButton_Action indexes the array
        /// with the same numbers written out by hand (Back 0, Login 1, Import 2, Forgot 3, Play 4),
        /// so reordering the enum also needs those literals changed.
        /// </summary>
        public enum WebsaveButtons
    {
        Back,
        Login,
        Import,
        Forgot,
        Play
    }

    /// <summary>
    /// Options board buttons in optionsButtons order. A toggle's visible state is the localScale of
    /// the button's first child: Vector3.one shows the indicator and (0, 0, 1) hides it, and the
    /// Anim methods tween between the two.
    /// </summary>
    public enum OptionsButtons
    {
        AlwaysRunOff,
        AlwaysRunOn,
        Back,
        EnglishSubtitles,
        MusicVolume,
        PolishSubtitles,
        SfxSpeechVolume,
        ShowSubtitles,
        SoundsOnOff,
        HintsOnOff
    }

    public enum CreditsButtons
    {
        Back
    }

    /// <summary>
    /// Touch phase passed to each Action method. TouchDown gives the click sound and highlight;
    /// TouchUp clears the highlight and usually performs the action, while some option toggles
    /// already switch on TouchDown.
    /// </summary>
    public enum ButtonPhases
    {
        TouchDown,
        TouchUp
    }

    /// <summary>
    /// Describes a slider: the allowed local X range, an offset from world X, and the span used to
    /// turn a position into a 0..1 volume. range is |min| + |max|, which equals max − min only
    /// while min ≤ 0 ≤ max, as in every instance in this class; for -4.5..4.5 it is 9.
    /// </summary>
    private struct ClampValues
    {
        private float min;
        private float max;
        private float center;
        private float range;

        /// <summary>
        /// Two-argument form leaves center at 0; the rotation clamps use it because they never need
        /// an offset.
        /// </summary>
        public ClampValues(float minValue, float maxValue)
        {
            min = minValue;
            max = maxValue;
            center = 0.0f;
            range = Mathf.Abs(minValue) + Mathf.Abs(maxValue);
        }

        public ClampValues(float minValue, float maxValue, float centerValue)
        {
            min = minValue;
            max = maxValue;
            center = centerValue;
            range = Mathf.Abs(minValue) + Mathf.Abs(maxValue);
        }

        public float GetMin
        {
            get { return min; }
        }

        public float GetMax
        {
            get { return max; }
        }

        public float GetCenter
        {
            get { return center; }
        }

        public float GetRange
        {
            get { return range; }
        }
    }

    #endregion Enums and Structs
	#region Inspector's members

    /// <summary>
    /// Background transforms indexed by Boards; GatherAvailableCameraSpots turns their centres into
    /// camera targets.
    /// </summary>
    public Transform[] menuBackgrounds;

    /// <summary>
    /// Collider arrays per board, each ordered like its button enum. The touch handlers search
    /// these arrays for the touched collider and use its index as the enum value.
    /// </summary>
    public ObserverCollider[] mainButtons;
    public ObserverCollider[] continueButtons;
    public ObserverCollider[] optionsButtons;
    public ObserverCollider[] creditsButtons;
    public ObserverCollider[] websaveButtons;
    /// <summary>
    /// Two objects switched before moving to the load column: LoadGame activates index 0 and hides
    /// index 1, Websave does the reverse, and both boards then share the same camera X.
    /// </summary>
    public GameObject[] loadGameType;
	
    public Camera menuCamera;

    /// <summary>
    /// Local save slots indexed by slot number; index 0 is the quick save, which also decides
    /// whether Continue works. slotWebsave is filled from AdventureManager slot 8.
    /// </summary>
    public StorageSlot[] slots;
    public StorageSlot slotWebsave;

    public Animation sun;
    public Animation fade;

	#endregion Inspactor's members
	
    #region private members
	
    /// <summary>
    /// Board the menu is on or moving to. It starts as Main, the zero member, and is written only
    /// in SwitchBoard at the moment a camera move starts, so during the move it already names the
    /// destination.
    /// </summary>
    private Boards currentBoard;

    /// <summary>
    /// Option states mirrored into GameConfig when the Switch methods change them; in force mode at
    /// Start they are taken from GameConfig and applied to the indicators without animation.
    /// </summary>
    private SystemLanguage currentSubsLanguage;
    private bool enableSoundsFlag;
    private bool alwaysRunFlag;
    private bool showSubsFlag;
    private bool showHintsFlag;
	
    /// <summary>
    /// Camera target per board, built once in Awake. Each target keeps the camera's own z, so a
    /// move changes only x or y.
    /// </summary>
    private Dictionary<Boards, Vector3> cameraMoveDestinationsDict;
    /// <summary>
    /// The last camera move. While Animate reports it playing, SwitchBoard and every Action method
    /// ignore input. The key frames below hold the latest toggle animation of each option.
    /// </summary>
    private Animate.SequenceKeyFrame cameraKeyFrame;
    private Animate.SequenceKeyFrame alwaysRunInKeyFrame;
    private Animate.SequenceKeyFrame alwaysRunOutKeyFrame;
    private Animate.SequenceKeyFrame soundOnOffKeyFrame;
    private Animate.SequenceKeyFrame subsLangInKeyFrame;
    private Animate.SequenceKeyFrame subsLangOutKeyFrame;
    private Animate.SequenceKeyFrame subsOnOffKeyFrame;
    private Animate.SequenceKeyFrame hintsOnOffKeyFrame;

    private readonly Ease cameraEase = Ease.EaseOutExpo;
    private readonly float cameraDuration = 0.5f;
	
    private readonly float alwaysRunInDuration = 0.25f;
    private readonly float alwaysRunOutDuration = 0.25f;
    private readonly Ease alwaysRunInEase = Ease.EaseInBack;
    private readonly Ease alwaysRunOutEase = Ease.EaseOutBounce;
	
    private readonly float soundOnOffInDuration = 0.25f;
    private readonly float soundOnOffOutDuration = 0.25f;
    private readonly Ease soundOnOffInEase = Ease.EaseInBack;
    private readonly Ease soundOnOffOutEase = Ease.EaseOutBounce;
    /// <summary>
    /// Lerp factor per second for pointers and automatic volume fades. At 60 frames per second
    /// Time.deltaTime * 15 is 0.25, so each frame covers a quarter of the remaining distance: 0.5
    /// toward 0 gives 0.375, then 0.281, then 0.211.
    /// </summary>
    private readonly float volumeLerpSpeed = 15.0f;
    /// <summary>
    /// current volumes follow the pointers and automatic fades; last volumes keep the level the
    /// user dragged to, so turning sounds back on restores that level rather than the 0 the
    /// fade-out reached.
    /// </summary>
    private float currentMusicVolume = 0.5f;
    private float lastMusicVolume = 0.5f;
    private float currentSfxVolume = 0.5f;
    private float lastSfxVolume = 0.5f;
    /// <summary>
    /// True between a slider's TouchDown and TouchUp. It keeps the drag coroutine looping and makes
    /// the automatic fade coroutine for the same slider stop.
    /// </summary>
    private bool changeMVol;
    /// <summary>
    /// Pointer transform and its target local position, fetched lazily as the slider's first child
    /// on first use by either coroutine of that slider.
    /// </summary>
    private Transform mVolPointer;
    private Vector3 mVolPointerLPos;
    private Vector3 mVolLRot;
    private bool changeSSVol;
    private Transform sSVolPointer;
    private Vector3 sSVolPointerLPos;
    private Vector3 sSVolLRot;
	
    private readonly float subsLangInDuration = 0.25f;
    private readonly float subsLangOutDuration = 0.25f;
    private readonly Ease subsLangInEase = Ease.EaseInBack;
    private readonly Ease subsLangOutEase = Ease.EaseOutBounce;
	
    private readonly float subsOnOffInDuration = 0.25f;
    private readonly float subsOnOffOutDuration = 0.25f;
    private readonly Ease subsOnOffInEase = Ease.EaseInBack;
    private readonly Ease subsOnOffOutEase = Ease.EaseOutBounce;

    /// <summary>
    /// The pointer center is subtracted from the mouse's world X to get a local X, then clamped to
    /// -4.5..4.5. The rotation clamps tilt the music slider from -4 to 7 degrees and the effects
    /// slider from -3 to 3 degrees about z as volume goes from 0 to 1.
    /// </summary>
    private ClampValues mVolPointerPosClamp = new ClampValues(-4.5f, 4.5f, 50.8f);
    private ClampValues mVolRotClamp = new ClampValues(-4.0f, 7.0f);
    private ClampValues sSVolPointerPosClamp = new ClampValues(-4.5f, 4.5f, 51.25843f);
    private ClampValues sSVolRotClamp = new ClampValues(-3.0f, 3.0f);
    /// <summary>
    /// A volume at or below 0.01 counts as silent: when both sliders drop to it, sound switches
    /// off, and AnimSoundOnOffButtonIn refuses to switch sound on while both remembered volumes are
    /// this low.
    /// </summary>
    private readonly float soundsOffValue = 0.01f;
    private Vector3 cursorPos;
    private string mailBody = "<center><table><tr><td>Hey friend,<br /><br />Wanna see my Mole? If you're tired of hammering bird brains against the wall, check out this new tap adventure game. Requires logic and puzzle solving skills so turn your brain back on and prove you know your head from a Mole in the ground..</td></tr><tr><td align=\"center\" valign=\"middle\"><a href=\"http://www.mole-game.example/cosgame\"><img src=\"http://www.mole-game-mail.example/rims_mail/icon.png\" border=\"0\" /></a> <a href=\"http://www.mole-game.example/cosgame\">Check out the video</a></td></tr><tr><td>One last thing, remember to hang on tight to not get blasted by the snake burp.<br /><br />It's time for a revolution!</td></tr><tr><td align=\"center\" valign=\"middle\">Play now!<br /><br /><a href=\"http://www.mole-game.example/cosipad\">iPad</a> | <a href=\"http://www.mole-game.example/cosmac\">Mac</a> | <a href=\"http://www.mole-game.example/cosiphone\">iPhone/iPod</a></td></tr></table></center>";

    public GUIText versionGUI;
    public Transform versionGUIHelper;
    public Renderer continueNormal;
    public SpriteText[] SpriteTextElements;
    public PasswordPopup passwordPopup;
    public ForgotPopup forgotPopup;
	public InfoPopup infoPopup;
    private SoundSystem soundSystemScript;
    private Animate.SequenceKeyFrame guiFade;
    public GameObject facebookCollider;
    /// <summary>
    /// The two clones made by LoadGameEffect for the slot load highlight.
    /// </summary>
    private GameObject[] effectObj;
    public Material ParticleMat;
    /// <summary>
    /// Set on a toggle's TouchDown so the matching TouchUp knows it may apply the opposite change;
    /// without them one press could switch an option on at TouchDown and straight back off at
    /// TouchUp.
    /// </summary>
    private bool allowToSwitchSoundOption;
    private bool allowToSwitchShowSubsOption;
    private bool allowToSwitchShowHintsOption;
    public Animation creditsList;
    /// <summary>
    /// Event id of the last sample played while dragging the effects slider; -1 until the first
    /// sample, so the first IsPlaying check asks about no real clip.
    /// </summary>
    private int lastSoundClip = -1;
    /// <summary>
    /// Local position the credits list is put back to when the Credits board is left, so the scroll
    /// starts from the top next time.
    /// </summary>
    private Vector3 creditsTextStartLPos = new Vector3(0, -54.4f, 0);
	#endregion private members
    #region Unity callbacks

    private void Awake()
    {
        // Camera targets must exist before Start, which calls SetCameraPosition and later
        // SwitchBoard.
        GatherAvailableCameraSpots();
    }

    // Use this for initialization
    private void Start()
    {
        // Version-text fade, built once here and started by both exit coroutines together with the
        // screen and sun animations.
        guiFade = new Animate.SequenceKeyFrame(
            800,
            new Animate.SimultaneousKeyFrame(
                    -1,
                    new Animate.FadeInKeyFrame(
                            -1,
                            versionGUI.material,
                            0.0f,
                            1.0f,
                            Ease.Linear
                        )
                )
            );

        AdventureManager.ClearInstance();

        CursorUI.Instance.Cursor = CursorType.Normal;

        // Only schedules SetFontSizesDelay; the slot font sizes change 0.03 seconds later, not
        // within Start.
        SetFontSizes();

        // Wczytywanie ustawien
        GameConfig.ReadOptionValues();

        // Wczytywanie napisow
        AdventureManager.Instance.Messages = AdventureManager.Instance.LoadMessages();

        // Messages must already be loaded here: UpdateAllSlots, UpdateWebSlot and the popup labels
        // below all index into Messages.
        versionGUI.text = string.Format("Version {0}", AdventureManager.GameVersionString);

        // Force mode applies the stored options straight to the indicator scales, with no
        // animation and without needing the Options board.
        SwitchSubtitlesLanguage(GameConfig.SubtitlesLanguage, true);
        SwitchShowSubsFlag(GameConfig.ShowSubtitles, true);
        SwitchShowHintsFlag(GameConfig.HintOn, true);

        // Cached before SwitchEnableSoundsFlag below, whose volume coroutines call SetMusicVolume
        // and SetVolume on it in their first step, which runs inside StartCoroutine.
        soundSystemScript = SoundSystem.Instance;

        // Puts the camera on the Continue board, fills the slot labels, then puts it back on Main;
        // both placements are immediate, so the view ends on Main within the same frame.
        SetCameraPosition(Boards.Continue, true);

        UpdateAllSlots();
        UpdateWebSlot();
		
        // Ustawienie poczatkowej pozycji kamery przed animacja
        SetCameraPosition(Boards.Main, true);
        // Volumes are copied before SwitchEnableSoundsFlag: with sound on, the forced coroutines
        // lerp toward the value they already hold, place pointers and tilts from config and finish
        // in their first step; with sound off they fade both to 0 while the last volumes keep the
        // stored levels.
        SwitchAlwaysRunFlag(GameConfig.AlwaysRun, true);
        currentMusicVolume = GameConfig.MusicVolume;
        lastMusicVolume = GameConfig.MusicVolume;
        currentSfxVolume = GameConfig.SpeechVolume;
        lastSfxVolume = GameConfig.SpeechVolume;
        SwitchEnableSoundsFlag(GameConfig.SoundOn, true);

        // Dodaj eventy przycisków
        AttachMainButtons();
        // Hooked only after all option state is set, so no touch reaches a handler before the
        // flags match GameConfig.
        AttachContinueButtons();
        AttachOptionButtons();
        AttachCreditsButtons();
        AttachWebsaveButtons();

        // Popup labels take message texts 76, 78, 85 and 86, all sized 1 with width 10 and spacing
        // 1.1. The edit fields show the stored web-save name and password when present, otherwise
        // messages 77 and 79, and SpriteTextElements 5 and 7 mirror the fields.
        passwordPopup.LoginTextGUI.Text = AdventureManager.Instance.Messages.Messages[76];
            passwordPopup.LoginTextGUI.SetCharacterSize(1f);
            passwordPopup.LoginTextGUI.maxWidth = 10f;
            passwordPopup.LoginTextGUI.SetLineSpacing(1.1f);
			
      // A null NameWebSave also differs from string.Empty and takes this branch.
      if (AdventureManager.Instance.NameWebSave != string.Empty)
      {
			 SpriteTextElements[5].Text  = AdventureManager.Instance.NameWebSave;     	
           passwordPopup.LoginEditGUI.Text = AdventureManager.Instance.NameWebSave;
            passwordPopup.LoginEditGUI.spriteText.SetCharacterSize(1f);
            passwordPopup.LoginEditGUI.spriteText.maxWidth = 10f;
            passwordPopup.LoginEditGUI.spriteText.SetLineSpacing(1.1f);
      }
      else
      {
			 SpriteTextElements[5].Text  = AdventureManager.Instance.Messages.Messages[77];
            passwordPopup.LoginEditGUI.Text = AdventureManager.Instance.Messages.Messages[77];
            passwordPopup.LoginEditGUI.spriteText.SetCharacterSize(1f);
            passwordPopup.LoginEditGUI.spriteText.maxWidth = 10f;
            passwordPopup.LoginEditGUI.spriteText.SetLineSpacing(1.1f);
      }
            passwordPopup.passwordTextGUI.Text = AdventureManager.Instance.Messages.Messages[78];
            passwordPopup.passwordTextGUI.SetCharacterSize(1f);
            passwordPopup.passwordTextGUI.maxWidth = 10f;
            passwordPopup.passwordTextGUI.SetLineSpacing(1.1f);			
      if (AdventureManager.Instance.PassWebSave != string.Empty)
      {
			 SpriteTextElements[7].Text  = AdventureManager.Instance.PassWebSave;     	
            passwordPopup.passwordEditGUI.Text = AdventureManager.Instance.PassWebSave;
            passwordPopup.passwordEditGUI.spriteText.SetCharacterSize(1f);
            passwordPopup.passwordEditGUI.spriteText.maxWidth = 10f;
            passwordPopup.passwordEditGUI.spriteText.SetLineSpacing(1.1f);      	
      }
      else
      {
			 SpriteTextElements[7].Text  = AdventureManager.Instance.Messages.Messages[79];
            passwordPopup.passwordEditGUI.Text = AdventureManager.Instance.Messages.Messages[79];
            passwordPopup.passwordEditGUI.spriteText.SetCharacterSize(1f);
            passwordPopup.passwordEditGUI.spriteText.maxWidth = 10f;
            passwordPopup.passwordEditGUI.spriteText.SetLineSpacing(1.1f);      	
      }
            passwordPopup.btnOKGUI.Text = AdventureManager.Instance.Messages.Messages[85];
            passwordPopup.btnOKGUI.SetCharacterSize(1f);
            passwordPopup.btnOKGUI.maxWidth = 10f;
            passwordPopup.btnOKGUI.SetLineSpacing(1.1f);
			
            passwordPopup.btnCancelGUI.Text = AdventureManager.Instance.Messages.Messages[86];
            passwordPopup.btnCancelGUI.SetCharacterSize(1f);
            passwordPopup.btnCancelGUI.maxWidth = 10f;
            passwordPopup.btnCancelGUI.SetLineSpacing(1.1f);
			

    }

    /// <summary>
    /// Loads the same font and material from Resources for the version text, every local slot and
    /// the web slot, loading them again for each target.
    /// </summary>
    private void UpdateSlotFont()
    {
        versionGUI.font = Resources.Load("Fonts_iPad/courGSSmall", typeof(Font)) as Font;
        versionGUI.material = Resources.Load("Fonts_iPad/courGSSmallBlue", typeof(Material)) as Material;
        for (int i = 0; i < slots.Length; ++i)
        {
            slots[i].uiMessage.font = Resources.Load("Fonts_iPad/courGSSmall", typeof(Font)) as Font;
		    slots[i].uiMessage.material = Resources.Load("Fonts_iPad/courGSSmallBlue", typeof(Material)) as Material;        
        }
			slotWebsave.uiMessage.font = Resources.Load("Fonts_iPad/courGSSmall", typeof(Font)) as Font;
		    slotWebsave.uiMessage.material = Resources.Load("Fonts_iPad/courGSSmallBlue", typeof(Material)) as Material; 
    }

    private void SetFontSizes()
    {
        Invoke("SetFontSizesDelay", 0.03f);
    }

    private void SetFontSizesDelay()
    {
        // Scales a base size of 20 by screen height against 768, rounded down: 768 gives 20, 1536
        // gives 40, and 1024 gives 26.67, floored to 26.
        int fontSize = Mathf.FloorToInt(20 * Screen.height / 768.0f);

        for (int i = 0; i < slots.Length; ++i)
        {
            slots[i].uiMessage.fontSize = fontSize;

        }
        slotWebsave.uiMessage.fontSize = fontSize;

    }

    /// <summary>
    /// Refreshes each local slot in index order; slot 0 runs first and sets continueNormal.
    /// </summary>
    private void UpdateAllSlots()
    {
        for (int i = 0; i < slots.Length; ++i)
            UpdateSlot(i);
    }

    /// <summary>
    /// Marks a slot as empty: Valid false blocks loading it, message 61 becomes its text and frame
    /// 0 is shown on its location image.
    /// </summary>
    private void MakeSlotInvalid(StorageSlot slot)
    {
        slot.Valid = false;
        slot.uiMessage.text = AdventureManager.Instance.Messages.Messages[61];
        slot.locAnn.SetFrame(0);
    }

    /// <summary>
    /// Rebuilds one local slot's label from its save file header. The header is read in a fixed
    /// order of version, location, episode and date, and the reader is closed before the text is
    /// built, so the file is not held open while the menu runs.
    /// </summary>
    private void UpdateSlot(int idx)
    {
        StorageSlot slot = slots[idx];
        // Sets the label material to RGB (0, 46, 71) out of 255 before deciding whether the slot
        // is empty, so empty and filled slots share that colour.
        slots[idx].uiMessage.material.color = new Color(0, (46.0f / 255.0f), (71.0f / 255.0f));

        // An empty slot 0 also hides continueNormal, which makes MainButton_Action ignore the
        // Continue button.
        if (!AdventureManager.Instance.IsSlotOccupied(idx))
        {
            MakeSlotInvalid(slot);

            if (idx == 0)
                continueNormal.enabled = false;

            return;
        }
        slot.Valid = true;
        GameBinaryReader reader = null;

        // If opening fails the error is logged and the method returns with Valid already true and
        // the label left as it was.
        try
        {
            string filename = AdventureManager.Instance.GetSaveGamePathName(idx);
            Stream inStream = File.Open(filename, FileMode.Open);

            reader = new GameBinaryReader(inStream);
        }
        catch (Exception ex)
        {
            Debug.LogWarning("Error reading save game " + ex.ToString());
        }
        if (reader == null)
        {
            return;
        }

        // The version is read only to move past the first Int32; the slot fields follow in order.
        int version = reader.ReadInt32();
        // Continue is enabled only by a quick save whose file could be opened. An empty quick-save
        // slot disables it when slot 0 is updated.
        if (idx == 0)
            continueNormal.enabled = true;
        // Wczytaj dane
        slot.location = (Location) reader.ReadInt32();
        slot.episode = (Episode) reader.ReadInt32();
        slot.date = reader.ReadInt64();
        reader.Close();

        // For slot 2 the text is "2. ", a newline, the location message, a newline, message 62
        // with the episode, a newline and the date; slot 0 starts with "QUICK SAVE" and has no
        // location line.
        StringBuilder sb = new StringBuilder();

        if (idx == 0)
            sb.Append("QUICK SAVE");
        else
        {
            sb.Append(idx);
            sb.Append(". ");
            sb.Append("\n");
            sb.Append(AdventureManager.Instance.Messages.Messages[NotesUILoadSave.LocationToMessage(slot.location)]);
        }
        sb.Append("\n");

        sb.AppendFormat("{0}: {1}\n", AdventureManager.Instance.Messages.Messages[62], NotesUILoadSave.GetLogicEpisode(slot.episode));

        // The stored long is a Windows file time in UTC, converted to local time and printed with
        // the general short date and short time pattern.
        sb.Append(DateTime.FromFileTimeUtc(slot.date).ToLocalTime().ToString("g"));
        slot.locAnn.SetFrame(NotesUILoadSave.LocationToFrame(slot.location));
        slot.uiMessage.text = sb.ToString();
    }

    /// <summary>
    /// Same header reading and label building as UpdateSlot but for AdventureManager slot 8, with a
    /// "WEBSAVE. " heading; it leaves continueNormal alone. It runs at Start and after a successful
    /// import or upload.
    /// </summary>
    private void UpdateWebSlot()
    {
        StorageSlot slot = slotWebsave;
        slotWebsave.uiMessage.material.color = new Color(0, (46.0f / 255.0f), (71.0f / 255.0f));

        if (!AdventureManager.Instance.IsSlotOccupied(8))
        {
            MakeSlotInvalid(slot);

            return;
        }
        slot.Valid = true;
        GameBinaryReader reader = null;

        try
        {
            string filename = AdventureManager.Instance.GetSaveGamePathName(8);
            Stream inStream = File.Open(filename, FileMode.Open);

            reader = new GameBinaryReader(inStream);
        }
        catch (Exception ex)
        {
            Debug.LogWarning("Error reading save game " + ex.ToString());
        }
        if (reader == null)
        {
            return;
        }

        int version = reader.ReadInt32();
        // Wczytaj dane
        slot.location = (Location) reader.ReadInt32();
        slot.episode = (Episode) reader.ReadInt32();
        slot.date = reader.ReadInt64();
        reader.Close();

        StringBuilder sb = new StringBuilder();

            sb.Append("WEBSAVE");
            sb.Append(". ");
            sb.Append("\n");
            sb.Append(AdventureManager.Instance.Messages.Messages[NotesUILoadSave.LocationToMessage(slot.location)]);

        sb.Append("\n");

        sb.AppendFormat("{0}: {1}\n", AdventureManager.Instance.Messages.Messages[62], NotesUILoadSave.GetLogicEpisode(slot.episode));

        sb.Append(DateTime.FromFileTimeUtc(slot.date).ToLocalTime().ToString("g"));
        slot.locAnn.SetFrame(NotesUILoadSave.LocationToFrame(slot.location));
        slot.uiMessage.text = sb.ToString();
    }

    #endregion Unity callbacks

    #region Main Communication with buttons

    /// <summary>
    /// Subscribes both touch phases of each main button; DetachMainButtons removes the same pair
    /// and is called once the menu starts leaving, so no second exit can begin during the fade.
    /// </summary>
    private void AttachMainButtons()
    {
        for (ushort i = 0; i < mainButtons.Length; ++i)
        {
            mainButtons[i].TouchDown += MainButton_TouchDown;
            mainButtons[i].TouchUp += MainButton_TouchUp;
        }
    }

    private void DetachMainButtons()
    {
        for (ushort i = 0; i < mainButtons.Length; ++i)
        {
            mainButtons[i].TouchDown -= MainButton_TouchDown;
            mainButtons[i].TouchUp -= MainButton_TouchUp;
        }
    }

    /// <summary>
    /// Finds the touched collider by linear search and passes its index as the enum value; the
    /// first equal entry wins, and a touch on no listed collider does nothing.
    /// </summary>
    private void MainButton_TouchDown(ObserverTouch touch)
    {
        for (ushort i = 0; i < mainButtons.Length; ++i)
        {
            if (touch.TouchCollider.Equals(mainButtons[i]))
            {
                MainButton_Action(ButtonPhases.TouchDown, (MainButtons) i);
                break;
            }
        }
    }

    private void MainButton_TouchUp(ObserverTouch touch)
    {
        for (ushort i = 0; i < mainButtons.Length; ++i)
        {
            if (touch.TouchCollider.Equals(mainButtons[i]))
            {
                MainButton_Action(ButtonPhases.TouchUp, (MainButtons) i);
                break;
            }
        }
    }

    /// <summary>
    /// Input is taken only on the Main board with no camera move playing, and Continue is ignored
    /// while continueNormal is hidden because the quick-save slot is empty.
    /// </summary>
    private void MainButton_Action(ButtonPhases buttonPhase, MainButtons mainButton)
    {
        // Return if menu isn't show
        if (currentBoard != Boards.Main)
            return;

        if (Animate.Instance.IsPlaying(cameraKeyFrame))
            return;

        if (mainButton == MainButtons.Continue && !continueNormal.enabled)
            return;

        switch (buttonPhase)
        {
            case ButtonPhases.TouchDown:
                SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.TasksSpeech.Tasks.snd_wybor_ikony_2);

                // Mail and the two enum members after it highlight their own renderer; every other
                // main button highlights its first child.
                if (mainButton != MainButtons.Mail && mainButton != MainButtons.Twitter && mainButton != MainButtons.Facebook)
                    mainButtons[(int) mainButton].transform.GetChild(0).renderer.enabled = true;
                else
                    mainButtons[(int) mainButton].renderer.enabled = true;
                break;
            case ButtonPhases.TouchUp:
                if (mainButton != MainButtons.Mail && mainButton != MainButtons.Twitter && mainButton != MainButtons.Facebook)
                    mainButtons[(int) mainButton].transform.GetChild(0).renderer.enabled = false;
                else
                    mainButtons[(int) mainButton].renderer.enabled = false;

                switch (mainButton)
                {
                    // LoadGame and Websave both move to the same camera column, so loadGameType
                    // decides which of the two contents is visible there.
                    case MainButtons.LoadGame:
					loadGameType[1].SetActiveRecursively(false);
					loadGameType[0].SetActiveRecursively(true);
                        GoToContinueBoard();
                        break;
                    case MainButtons.Credits:
                        GoToCreditsBoard();
                        break;
                    case MainButtons.NewGame:
                        // Starting the new game and continuing both go through coroutines so the
                        // fades can play for a second before the scene changes.
                        StartCoroutine(StartNewGameCoroutine());
                        break;
                    case MainButtons.Options:
                        GoToOptionsBoard();
                        break;
                    case MainButtons.Continue:
                        StartCoroutine(ContinueGameCoroutine());
                        break;
					case MainButtons.Websave:
					loadGameType[1].SetActiveRecursively(true);
					loadGameType[0].SetActiveRecursively(false);
					GoToWebsaveBoard();
					break;				
                    case MainButtons.Mail:
                        StartCoroutine(MailCoroutine());
                        break;
                    case MainButtons.Facebook:
                        StartCoroutine(FacebookCoroutine());
                        break;
                    case MainButtons.Twitter:
                        StartCoroutine(TwitterCoroutine());
                        break;
                }
                break;
        }
    }

    private IEnumerator MailCoroutine()
    {
        yield return null;
    }
    private IEnumerator FacebookCoroutine()
    {
        // Activates facebookCollider and its children, the same object the web-save popups switch
        // on while they are open.
        facebookCollider.SetActiveRecursively(true);
        yield return null;
    }

    private void fbLoggedIn()
    {
    }
    private void fbDialog()
    {
    }

    private void fbNotLoggedIn(string error)
    {
    }

    private IEnumerator TwitterCoroutine()
    {
        yield return null;
    }

    private void ttLoginPrompt(string username, string password)
    {
    }

    private void ttLoggedIn()
    {
    }

    private void ttNotLoggedIn(string error)
    {

    }

    #endregion Main Communication with buttons

    #region Main Menu Action

    /// <summary>
    /// Detaches main buttons, starts the screen fade, sun fade and version-text fade, waits one
    /// second, then loads the quick save.
    /// </summary>
    private IEnumerator ContinueGameCoroutine()
    {
        DetachMainButtons();
        fade.Play("FadeOutScreen");
        sun.Play("FadeOutSun");
        Animate.Instance.StartKeyFrame(guiFade);

        yield return new WaitForSeconds(1);	
        ContinueNewGame();
    }

    private void ContinueNewGame()
    {
        // ClearPustakScene is set before LoadGame(0), so the flag is already true when loading
        // starts.
        AdventureManager.ClearPustakScene = true;
        AdventureManager.Instance.LoadGame(0);
    }

    private IEnumerator StartNewGameCoroutine()
    {
        // Same exit sequence as ContinueGameCoroutine, ending in StartNewGame instead of loading
        // slot 0.
        DetachMainButtons();
        fade.Play("FadeOutScreen");
        sun.Play("FadeOutSun");
        Animate.Instance.StartKeyFrame(guiFade);

        yield return new WaitForSeconds(1);	
        StartNewGame();
    }

    private void StartNewGame()
    {
        // Sets the target location, the intro movie and the location to return to after it, then
        // stores the intro scene name for the configured language in PlayerPrefs under
        // LoadScenePrefs before Application.LoadLevel, so the value is saved before the next level
        // starts.
        AdventureManager.Instance.CurrentLocation = Location.Epizod;
        AdventureManager.Instance.MovieIndex = Movies.Intro;

        AdventureManager.Instance.MovieBackLocation = Location.loadingScene;
        AdventureManager.ClearPustakScene = true;

        PlayerPrefs.SetString(GameConfig.LoadScenePrefs,
                              AdventureManager.GetMovieSceneName(Movies.Intro, GameConfig.Language));
        Application.LoadLevel(GameConfig.PustakScene);
    }

    #endregion Main Menu Action

    #region Main Board

    /// <summary>
    /// Moving back to Main is allowed from every board; SwitchBoard refuses only when already on
    /// Main or while the camera is moving.
    /// </summary>
    private void GoToMainBoard()
    {
        if (!SwitchBoard(Boards.Main))
            return;
    }

    #endregion Main Board

    #region Continue communication with buttons

    private void AttachContinueButtons()
    {
        for (ushort i = 0; i < continueButtons.Length; ++i)
        {
            continueButtons[i].TouchDown += ContinueButton_TouchDown;
            continueButtons[i].TouchUp += ContinueButton_TouchUp;
        }
    }

    private void DetachContinueButtons()
    {
        for (ushort i = 0; i < continueButtons.Length; ++i)
        {
            continueButtons[i].TouchDown -= ContinueButton_TouchDown;
            continueButtons[i].TouchUp -= ContinueButton_TouchUp;
        }
    }

    /// <summary>
    /// Same index lookup as the main handlers, over continueButtons.
    /// </summary>
    private void ContinueButton_TouchDown(ObserverTouch touch)
    {
        for (ushort i = 0; i < continueButtons.Length; ++i)
        {
            if (touch.TouchCollider.Equals(continueButtons[i]))
            {
                ContinueButton_Action(ButtonPhases.TouchDown, (ContinueButtons) i);
                break;
            }
        }
    }

    private void ContinueButton_TouchUp(ObserverTouch touch)
    {
        for (ushort i = 0; i < continueButtons.Length; ++i)
        {
            if (touch.TouchCollider.Equals(continueButtons[i]))
            {
                ContinueButton_Action(ButtonPhases.TouchUp, (ContinueButtons) i);
                break;
            }
        }
    }

    /// <summary>
    /// Back highlights on TouchDown and returns to Main on TouchUp; the save buttons load only on
    /// TouchUp, so sliding off a slot before lifting does not load it.
    /// </summary>
    private void ContinueButton_Action(ButtonPhases buttonPhase, ContinueButtons continuebutton)
    {
        // Return if menu isn't show
        if (currentBoard != Boards.Continue)
            return;

        if (Animate.Instance.IsPlaying(cameraKeyFrame))
            return;

        switch (buttonPhase)
        {
            case ButtonPhases.TouchDown:
                SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.TasksSpeech.Tasks.snd_wybor_ikony_2);
                switch (continuebutton)
                {
                    case ContinueButtons.Back:
                        continueButtons[0].transform.GetChild(0).renderer.enabled = true;
                        break;
                }
                break;
            case ButtonPhases.TouchUp:
                switch (continuebutton)
                {
                    case ContinueButtons.Back:
                        continueButtons[0].transform.GetChild(0).renderer.enabled = false;
                        GoToMainBoard();
                        break;
                    case ContinueButtons.Save0:
                    case ContinueButtons.Save1:
                    case ContinueButtons.Save2:
                    case ContinueButtons.Save3:
                    case ContinueButtons.Save4:
                    case ContinueButtons.Save5:
                        // The enum value minus one is the slot index: Save3 has the value 4 and
                        // loads slots[3].
                        LoadSaveGame((int) continuebutton - 1);
                        break;
                }
                break;
        }
    }


    /// <summary>
    /// Empty slots are ignored. Detaching the load buttons first stops further taps from starting a
    /// second load while the effect runs; they are not attached again here because loading follows.
    /// </summary>
    private void LoadSaveGame(int slot)
    {
        // Nie wczytuj pustych slotow
        if (!slots[slot].Valid)
        {
            return;
        }
        DetachContinueButtons();
        // Started by name, which passes one argument to LoadGameEffect.
        StartCoroutine("LoadGameEffect", slot);
    }



    /// <summary>
    /// Plays the load effect and then loads the slot. It waits one frame, clones the slot's
    /// location image twice, fades the clones' shared tint over one second with the cursor locked,
    /// then calls AdventureManager.LoadGame with the slot index.
    /// </summary>
    private IEnumerator LoadGameEffect(int slotIdx)
    {
        yield return 0;

        StorageSlot slot = slots[slotIdx];
        effectObj = new GameObject[2];
        SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.TasksSpeech.Tasks.snd_load);
        // Each clone keeps the original's parent, moves 0.5 toward the camera in local z and is
        // offset 0.2 to the right or 0.2 down, so the two copies show as a doubled highlight.
        GameObject go = Instantiate(slot.locAnn.gameObject, slot.locAnn.transform.position, slot.locAnn.transform.rotation) as GameObject;
        effectObj[0] = go;

        go.transform.parent = slot.locAnn.gameObject.transform.parent;
        Vector3 pos = go.transform.localPosition;
        pos.z -= 0.5f;
        pos.x += 0.2f;
        go.transform.localPosition = pos;
        // Both clones use ParticleMat through sharedMaterial, so changing that material's
        // _TintColor fades both at once.
        go.renderer.sharedMaterial = ParticleMat;

        go = Instantiate(slot.locAnn.gameObject, slot.locAnn.transform.position, slot.locAnn.transform.rotation) as GameObject;
        effectObj[1] = go;
        go.transform.parent = slot.locAnn.gameObject.transform.parent;
        pos = go.transform.localPosition;
        pos.z -= 0.5f;
        pos.y -= 0.2f;
        go.transform.localPosition = pos;
        go.renderer.sharedMaterial = ParticleMat;

        // easeFunc receives elapsed time, start 0, change 0.25 and duration 1 second with an
        // in-out quadratic ease, and its result becomes the tint alpha each frame.
        float elapsed = 0;
        float startAlpha = 0;
        float deltaAlpha = 0.25f;
        const float duration = 1.0f;
        Color curColor = new Color(1, 1, 1, startAlpha);
        // The cursor stays locked from here until just before LoadGame, so no other input acts
        // during the effect.
        CursorUI.Instance.Locked = true;

        ParticleMat.SetColor("_TintColor", curColor);

        while (elapsed < duration)
        {
            yield return 0;
            elapsed += Time.deltaTime;
            curColor.a = easeFunc(elapsed, startAlpha, deltaAlpha, duration);
            ParticleMat.SetColor("_TintColor", curColor);
        }
        // One more evaluation after the loop, at an elapsed time at or just past one second, so
        // the last alpha is taken at the end of the ease.
        curColor.a = easeFunc(elapsed, startAlpha, deltaAlpha, duration);
        ParticleMat.SetColor("_TintColor", curColor);
        CursorUI.Instance.Locked = false;
        AdventureManager.Instance.LoadGame(slotIdx);
    }

    #endregion Continue communication with buttons

    #region Continue Board

    private void GoToContinueBoard()
    {
        if (!SwitchBoard(Boards.Continue))
            return;
    }

    #endregion Continue Board


    #region Websave communication with buttons

    /// <summary>
    /// The popup OK and Cancel buttons act on TouchDown only. popupOK, forgotOK and their
    /// coroutines unhook and rehook these same handlers while a request is running.
    /// </summary>
    private void AttachWebsaveButtons()
    {
        passwordPopup.btnCancel.TouchDown += popupCancel;
        passwordPopup.btnOK.TouchDown += popupOK;
        forgotPopup.btnCancel.TouchDown += forgotCancel;
        forgotPopup.btnOK.TouchDown += forgotOK;		
		
        for (ushort i = 0; i < websaveButtons.Length; ++i)
        {
            websaveButtons[i].TouchDown += WebsaveButton_TouchDown;
            websaveButtons[i].TouchUp += WebsaveButton_TouchUp;
        }
    }

    private void DetachWebsaveButtons()
    {
        passwordPopup.btnCancel.TouchDown -= popupCancel;
        passwordPopup.btnOK.TouchDown -= popupOK;
        forgotPopup.btnCancel.TouchDown -= forgotCancel;
        forgotPopup.btnOK.TouchDown -= forgotOK;
		
        for (ushort i = 0; i < websaveButtons.Length; ++i)
        {
            websaveButtons[i].TouchDown -= WebsaveButton_TouchDown;
            websaveButtons[i].TouchUp -= WebsaveButton_TouchUp;
        }
    }

    /// <summary>
    /// Same index lookup as the other handlers, over websaveButtons.
    /// </summary>
    private void WebsaveButton_TouchDown(ObserverTouch touch)
    {
        for (ushort i = 0; i < continueButtons.Length; ++i)
        {
            if (touch.TouchCollider.Equals(websaveButtons[i]))
            {
                WebsaveButton_Action(ButtonPhases.TouchDown, (WebsaveButtons) i);
                break;
            }
        }
    }

    private void WebsaveButton_TouchUp(ObserverTouch touch)
    {
        for (ushort i = 0; i < websaveButtons.Length; ++i)
        {
            if (touch.TouchCollider.Equals(websaveButtons[i]))
            {
                WebsaveButton_Action(ButtonPhases.TouchUp, (WebsaveButtons) i);
                break;
            }
        }
    }

    /// <summary>
    /// Each web-save button highlights its first child on TouchDown and, on TouchUp, clears it and
    /// runs its action; Forgot opens its popup on TouchUp despite the method name.
    /// </summary>
    private void WebsaveButton_Action(ButtonPhases buttonPhase, WebsaveButtons websavebutton)
    {
        // Return if menu isn't show
        if (currentBoard != Boards.Websave)
            return;

        if (Animate.Instance.IsPlaying(cameraKeyFrame))
            return;

        switch (buttonPhase)
        {
            case ButtonPhases.TouchDown:
                SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.TasksSpeech.Tasks.snd_wybor_ikony_2);
                switch (websavebutton)
                {
                    case WebsaveButtons.Back:
                        websaveButtons[0].transform.GetChild(0).renderer.enabled = true;
                        break;
                    case WebsaveButtons.Login:
                        websaveButtons[1].transform.GetChild(0).renderer.enabled = true;
                        break;
                    case WebsaveButtons.Import:
                        websaveButtons[2].transform.GetChild(0).renderer.enabled = true;
                        break;
                    case WebsaveButtons.Play:
                        websaveButtons[4].transform.GetChild(0).renderer.enabled = true;
                        break;
                    case WebsaveButtons.Forgot:
                        websaveButtons[3].transform.GetChild(0).renderer.enabled = true;
                        break;
                }
                break;
            case ButtonPhases.TouchUp:
                switch (websavebutton)
                {
                    case WebsaveButtons.Back:
                        websaveButtons[0].transform.GetChild(0).renderer.enabled = false;
                        GoToMainBoard();
                        break;
                    case WebsaveButtons.Login:
                        websaveButtons[1].transform.GetChild(0).renderer.enabled = false;
					    LoginTouchUp();
					    break;
                    case WebsaveButtons.Import:
                        websaveButtons[2].transform.GetChild(0).renderer.enabled = false;
					    ImportTouchUp();
					    break;
                    case WebsaveButtons.Play:
                        websaveButtons[4].transform.GetChild(0).renderer.enabled = false;
					    PlayTouchUp();
					    break;
                    case WebsaveButtons.Forgot:
                        websaveButtons[3].transform.GetChild(0).renderer.enabled = false;
					    Forgot_TouchDown();
					    break;
                }
                break;
        }
    }
    /// <summary>
    /// With no stored name and no stored password the login popup opens instead. Otherwise
    /// answerString is cleared so a stale reply cannot end the wait at once, facebookCollider is
    /// shown and AdventureManager's loadNetSave runs while importSaveEx polls for the reply.
    /// </summary>
    private void ImportTouchUp()
    {
        if ( AdventureManager.Instance.NameWebSave==string.Empty && AdventureManager.Instance.PassWebSave==string.Empty)
        {
            LoginTouchUp();
        }
        else
        {
            AdventureManager.Instance.answerString = null;
			facebookCollider.gameObject.SetActiveRecursively(true);
            AdventureManager.Instance.StartCoroutine("loadNetSave");
            StartCoroutine("importSaveEx");
        }
    }

     /// <summary>
     /// Waits one frame at a time until AdventureManager sets answerString, then reacts to it and
     /// finally hides facebookCollider whatever the reply was.
     /// </summary>
     private IEnumerator importSaveEx()
     {

        while ( AdventureManager.Instance.answerString == null )
            {
            if (AdventureManager.IsDeveloper)
                Debug.Log("dd 1");

                  yield return 0;
             }
             // Only a reply containing "Load OK" changes the menu, by rereading slot 8 into the
             // web slot label; the other replies are only logged in developer builds.
             if (AdventureManager.Instance.answerString == "NetSave is wrong")
             {
                    if (AdventureManager.IsDeveloper)
                        Debug.Log(" AdventureManager.Instance.answerString " + AdventureManager.Instance.answerString);
             }
             else if ( AdventureManager.Instance.answerString.Contains("Load OK") )
             {
                    if (AdventureManager.IsDeveloper)
                        Debug.Log(" AdventureManager.Instance.answerString " + AdventureManager.Instance.answerString);
                UpdateWebSlot();
             }
             else if ( AdventureManager.Instance.answerString.Contains("Load EM") )
             {
                    if (AdventureManager.IsDeveloper)
                        Debug.Log(" AdventureManager.Instance.answerString " + AdventureManager.Instance.answerString);
             }
             else if ( AdventureManager.Instance.answerString.Contains("Load EM") )
             {
                    if (AdventureManager.IsDeveloper)
                        Debug.Log(" AdventureManager.Instance.answerString " + AdventureManager.Instance.answerString);
             }
            else
            {
            if (AdventureManager.IsDeveloper)
                Debug.Log(" AdventureManager.Instance.answerString " + AdventureManager.Instance.answerString);
            }
			facebookCollider.gameObject.SetActiveRecursively(false);		
     }
	 
	/// <summary>
	/// Plays the web save straight from slot 8 when it exists; otherwise the login popup opens so
	/// the user can set up the web save first.
	/// </summary>
	private void PlayTouchUp()
	{
		if (AdventureManager.Instance.IsSlotOccupied(8) ) 
		{
			AdventureManager.Instance.LoadGame(8);
		}
        else
		{
			LoginTouchUp();
		}
	}

    /// <summary>
    /// Clears the popup's info line and refills both edit fields from the stored credentials, or
    /// from messages 77 and 79 when none are stored, keeping SpriteTextElements 5 and 7 equal to
    /// the fields. It then shows facebookCollider and the popup.
    /// </summary>
    private void LoginTouchUp()
    {
            passwordPopup.InfoGUI.Text = string.Empty;
            if (AdventureManager.Instance.NameWebSave != string.Empty)
            {
			StringBuilder sb = new StringBuilder();
		 sb.Append(AdventureManager.Instance.NameWebSave);
		 SpriteTextElements[5].Text  =   sb.ToString();
		   passwordPopup.LoginEditGUI.Text = sb.ToString();
            passwordPopup.LoginEditGUI.spriteText.SetCharacterSize(1f);
            passwordPopup.LoginEditGUI.spriteText.maxWidth = 10f;
            passwordPopup.LoginEditGUI.spriteText.SetLineSpacing(1.1f);
			
            }
            else
            {
			 SpriteTextElements[5].Text  = AdventureManager.Instance.Messages.Messages[77];
                passwordPopup.LoginEditGUI.Text = AdventureManager.Instance.Messages.Messages[77];
                passwordPopup.LoginEditGUI.spriteText.SetCharacterSize(1f);
                passwordPopup.LoginEditGUI.spriteText.maxWidth = 10f;
                passwordPopup.LoginEditGUI.spriteText.SetLineSpacing(1.1f);
            }

            if (AdventureManager.Instance.PassWebSave != string.Empty)
            {
			 SpriteTextElements[7].Text  = AdventureManager.Instance.PassWebSave;
                passwordPopup.passwordEditGUI.Text = AdventureManager.Instance.PassWebSave;
                passwordPopup.passwordEditGUI.spriteText.SetCharacterSize(1f);
                passwordPopup.passwordEditGUI.spriteText.maxWidth = 10f;
                passwordPopup.passwordEditGUI.spriteText.SetLineSpacing(1.1f);
            }
            else
            {
			 SpriteTextElements[7].Text  = AdventureManager.Instance.Messages.Messages[79];
                 passwordPopup.passwordEditGUI.Text = AdventureManager.Instance.Messages.Messages[79];
                 passwordPopup.passwordEditGUI.spriteText.SetCharacterSize(1f);
                 passwordPopup.passwordEditGUI.spriteText.maxWidth = 10f;
                 passwordPopup.passwordEditGUI.spriteText.SetLineSpacing(1.1f);
            }

			
							
	    facebookCollider.gameObject.SetActiveRecursively(true);
	    passwordPopup.rootObj.SetActiveRecursively(true);
    }
	
    /// <summary>
    /// Opens the password-reminder popup with an empty info line and message 77 in its login field.
    /// </summary>
    private void Forgot_TouchDown()
    {
        forgotPopup.InfoGUI.Text = string.Empty;
        forgotPopup.LoginEditGUI.Text = AdventureManager.Instance.Messages.Messages[77];
        facebookCollider.gameObject.SetActiveRecursively(true);
        forgotPopup.rootObj.SetActiveRecursively(true);
    }
	/// <summary>
	/// Closes the reminder popup and hides facebookCollider.
	/// </summary>
	private void forgotCancel(ObserverTouch touch)
	{
		facebookCollider.gameObject.SetActiveRecursively(false);
        forgotPopup.rootObj.SetActiveRecursively(false);
	}
	 /// <summary>
	 /// A login field still reading "..." shows message 87 and keeps the popup open. Otherwise OK
	 /// and Cancel are unhooked and the field locked so no second request can start, answerString
	 /// is cleared and forgotPass runs on AdventureManager while forgotEx waits for the reply.
	 /// </summary>
	 private void forgotOK(ObserverTouch touch)
	 {
		AdventureManager.Instance.answerString = null;	
             if (forgotPopup.LoginEditGUI.Text == "...")
                {
                    forgotPopup.InfoGUI.Text = AdventureManager.Instance.Messages.Messages[87];
                    forgotPopup.InfoGUI.SetCharacterSize(0.7f);
                    forgotPopup.InfoGUI.maxWidth = 20f;
                    forgotPopup.InfoGUI.SetLineSpacing(0.75f);
                    forgotPopup.InfoGUI.multiline = true;
                    return;
                }
		forgotPopup.btnCancel.TouchDown -= forgotCancel;
		forgotPopup.btnOK.TouchDown -= forgotOK;
		forgotPopup.LoginEditGUI.controlIsEnabled = false;
		AdventureManager.Instance.answerString = null;
		AdventureManager.Instance.StartCoroutine( AdventureManager.Instance.forgotPass(forgotPopup.LoginEditGUI.Text));
		StartCoroutine("forgotEx");
		
	 }
	
	/// <summary>
	/// Waits each frame for answerString. Every outcome rehooks OK and Cancel and unlocks the
	/// field; "NetSave is wrong" shows message 87 and keeps the popup open, any other reply closes
	/// the popup and hides facebookCollider.
	/// </summary>
	private IEnumerator forgotEx()
	{
		while ( AdventureManager.Instance.answerString == null )
		{
		if (AdventureManager.IsDeveloper)
			Debug.Log("forgot...waiting");

			yield return 0;
		}
		if (AdventureManager.Instance.answerString == "NetSave is wrong")
		{
		if (AdventureManager.IsDeveloper)
			Debug.Log(" AdventureManager.Instance.answerString " + AdventureManager.Instance.answerString);
		
		
		forgotPopup.btnCancel.TouchDown += forgotCancel;
		forgotPopup.btnOK.TouchDown += forgotOK;
		forgotPopup.LoginEditGUI.controlIsEnabled = true;
			 forgotPopup.InfoGUI.Text = AdventureManager.Instance.Messages.Messages[87];
                    forgotPopup.InfoGUI.SetCharacterSize(0.7f);
                    forgotPopup.InfoGUI.maxWidth = 20f;
                    forgotPopup.InfoGUI.SetLineSpacing(0.75f);
                    forgotPopup.InfoGUI.multiline = true;
		}
		else
		{
		if (AdventureManager.IsDeveloper)
			Debug.Log(" AdventureManager.Instance.answerString " + AdventureManager.Instance.answerString);
		
		forgotPopup.btnCancel.TouchDown += forgotCancel;
		forgotPopup.btnOK.TouchDown += forgotOK;
			forgotPopup.LoginEditGUI.controlIsEnabled = true;
		facebookCollider.gameObject.SetActiveRecursively(false);
    	forgotPopup.rootObj.SetActiveRecursively(false);
		}
	}
	
    #endregion Websave communication with buttons

    #region Websave Board

    private void GoToWebsaveBoard()
    {
        if (!SwitchBoard(Boards.Websave))
            return;
    }
	
	    /// <summary>
	    /// Closes the login popup without changing the stored credentials.
	    /// </summary>
	    private void popupCancel(ObserverTouch touch)
    {
        SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.TasksSpeech.Tasks.snd_wybor_ikony_2);
        facebookCollider.gameObject.SetActiveRecursively(false);
        passwordPopup.rootObj.SetActiveRecursively(false);
    }
 	   	/// <summary>
 	   	/// A login or password field still reading "..." shows message 87 and keeps the popup open.
 	   	/// Otherwise both buttons are unhooked and both fields locked for the request, answerString
 	   	/// is cleared and checkSaveId runs on AdventureManager with the typed text while
 	   	/// checkSaveEx handles the reply.
 	   	/// </summary>
 	   	private void popupOK(ObserverTouch touch)
    {
        SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.TasksSpeech.Tasks.snd_wybor_ikony_2);
		AdventureManager.Instance.answerString = null;	
             if (passwordPopup.LoginEditGUI.Text == "..." || passwordPopup.passwordEditGUI.Text == "...")
                {
                    passwordPopup.InfoGUI.Text = AdventureManager.Instance.Messages.Messages[87];
                    passwordPopup.InfoGUI.SetCharacterSize(0.7f);
                    passwordPopup.InfoGUI.maxWidth = 20f;
                    passwordPopup.InfoGUI.SetLineSpacing(0.75f);
                    passwordPopup.InfoGUI.multiline = true;
                    return;
                }
            passwordPopup.btnCancel.TouchDown -= popupCancel;
			passwordPopup.btnOK.TouchDown -= popupOK;
			passwordPopup.LoginEditGUI.controlIsEnabled = false;
			passwordPopup.passwordEditGUI.controlIsEnabled = false;
            AdventureManager.Instance.answerString = null;			
			AdventureManager.Instance.StartCoroutine( AdventureManager.Instance.checkSaveId( passwordPopup.LoginEditGUI.Text,passwordPopup.passwordEditGUI.Text));
			
			
		StartCoroutine("checkSaveEx");
    }
	/// <summary>
	/// Handles the checkSaveId reply. Every branch rehooks OK and Cancel and unlocks both fields;
	/// error branches show a message and leave the popup open with yield break, and the others fall
	/// through to the end, which closes the popup and hides facebookCollider.
	/// </summary>
	private IEnumerator checkSaveEx()
	{
		
		while ( AdventureManager.Instance.answerString == null )
		{
			if (AdventureManager.IsDeveloper)
				Debug.Log("dd 1");
			
			yield return 0;
		}
		if (AdventureManager.Instance.answerString == "NetSave is wrong")
		{
		if (AdventureManager.IsDeveloper)
			Debug.Log(" AdventureManager.Instance.answerString " + AdventureManager.Instance.answerString);
		
		passwordPopup.btnCancel.TouchDown += popupCancel;
		passwordPopup.btnOK.TouchDown += popupOK;
		passwordPopup.LoginEditGUI.controlIsEnabled = true;
			passwordPopup.passwordEditGUI.controlIsEnabled = true;
			  passwordPopup.InfoGUI.Text = AdventureManager.Instance.Messages.Messages[87];
                    passwordPopup.InfoGUI.SetCharacterSize(0.7f);
                    passwordPopup.InfoGUI.maxWidth = 20f;
                    passwordPopup.InfoGUI.SetLineSpacing(0.75f);
                    passwordPopup.InfoGUI.multiline = true;
                    yield break;
		}
		else if (AdventureManager.Instance.answerString == "Is exist NO")
		{
		if (AdventureManager.IsDeveloper)
			Debug.Log(" AdventureManager.Instance.answerString " + AdventureManager.Instance.answerString);
		
		// "Is exist NO": the typed credentials are stored, answerString is cleared again and
		// saveNetSave runs, so the same field is reused for the second reply.
		AdventureManager.Instance.NameWebSave = passwordPopup.LoginEditGUI.Text;
		AdventureManager.Instance.PassWebSave = passwordPopup.passwordEditGUI.Text;
		AdventureManager.Instance.answerString = null;
		AdventureManager.Instance.StartCoroutine("saveNetSave");
		// Second wait, for the saveNetSave reply; it is handled inside this branch and then falls
		// through to the shared closing lines.
		while ( AdventureManager.Instance.answerString == null )
		{
			if (AdventureManager.IsDeveloper)
				Debug.Log("dd 2");
			
			yield return 0;
		}
		// An upload failure shows message 87 and keeps the popup open with fields unlocked; the
		// credentials stored just above remain set.
		if (AdventureManager.Instance.answerString == "NetSave is wrong")
		{
		passwordPopup.btnCancel.TouchDown += popupCancel;
    	passwordPopup.btnOK.TouchDown += popupOK;
    	passwordPopup.LoginEditGUI.controlIsEnabled = true;
    	passwordPopup.passwordEditGUI.controlIsEnabled = true;
		
			  passwordPopup.InfoGUI.Text = AdventureManager.Instance.Messages.Messages[87];
                    passwordPopup.InfoGUI.SetCharacterSize(0.7f);
                    passwordPopup.InfoGUI.maxWidth = 20f;
                    passwordPopup.InfoGUI.SetLineSpacing(0.75f);
                    passwordPopup.InfoGUI.multiline = true;
                    yield break;
		}
		else
		{
            // Any other upload reply counts as success: slot 8 is reread into the web slot label
            // and the labels show the stored credentials before the popup closes.
            passwordPopup.btnCancel.TouchDown += popupCancel;
			passwordPopup.btnOK.TouchDown += popupOK;
			passwordPopup.LoginEditGUI.controlIsEnabled = true;
			passwordPopup.passwordEditGUI.controlIsEnabled = true;      
            UpdateWebSlot();
            SpriteTextElements[5].Text  = AdventureManager.Instance.NameWebSave;   			
            SpriteTextElements[7].Text  = AdventureManager.Instance.PassWebSave;          
		}
		}
        else if (AdventureManager.Instance.answerString == "Is exist YES")
        {
		// "Is exist YES" stores the typed credentials and updates the labels without any upload;
		// the popup then closes.
		AdventureManager.Instance.NameWebSave = passwordPopup.LoginEditGUI.Text;
		AdventureManager.Instance.PassWebSave = passwordPopup.passwordEditGUI.Text;	
            passwordPopup.btnCancel.TouchDown += popupCancel;
            passwordPopup.btnOK.TouchDown += popupOK;
            passwordPopup.LoginEditGUI.controlIsEnabled = true;
            passwordPopup.passwordEditGUI.controlIsEnabled = true;
            SpriteTextElements[5].Text  = AdventureManager.Instance.NameWebSave;   			
            SpriteTextElements[7].Text  = AdventureManager.Instance.PassWebSave;
			if (AdventureManager.IsDeveloper)
				Debug.Log(" AdventureManager.Instance.answerString " + AdventureManager.Instance.answerString);
        }
		else if (AdventureManager.Instance.answerString == "Is exist ER" ||AdventureManager.Instance.answerString == "Is exist PS")
		{
			// "Is exist ER" and "Is exist PS" both show message 87 and keep the popup open for
			// another try.
			if (AdventureManager.IsDeveloper)
				Debug.Log(" AdventureManager.Instance.answerString " + AdventureManager.Instance.answerString);
			
			passwordPopup.btnCancel.TouchDown += popupCancel;
			passwordPopup.btnOK.TouchDown += popupOK;
			passwordPopup.LoginEditGUI.controlIsEnabled = true;
			passwordPopup.passwordEditGUI.controlIsEnabled = true;
			 passwordPopup.InfoGUI.Text = AdventureManager.Instance.Messages.Messages[87];
                    passwordPopup.InfoGUI.SetCharacterSize(0.7f);
                    passwordPopup.InfoGUI.maxWidth = 20f;
                    passwordPopup.InfoGUI.SetLineSpacing(0.75f);
                    passwordPopup.InfoGUI.multiline = true;
                    yield break;
		}
			else if ( AdventureManager.Instance.answerString == "Is exist EM")
		{
			// "Is exist EM" shows a fixed English text instead of a message entry and keeps the
			// popup open.
			if (AdventureManager.IsDeveloper)
				Debug.Log(" AdventureManager.Instance.answerString " + AdventureManager.Instance.answerString);
			
			passwordPopup.btnCancel.TouchDown += popupCancel;
			passwordPopup.btnOK.TouchDown += popupOK;
			passwordPopup.LoginEditGUI.controlIsEnabled = true;
			passwordPopup.passwordEditGUI.controlIsEnabled = true;
			passwordPopup.InfoGUI.Text =  "Login must be a address e-mail !" ;
                    passwordPopup.InfoGUI.SetCharacterSize(0.7f);
                    passwordPopup.InfoGUI.maxWidth = 20f;
                    passwordPopup.InfoGUI.SetLineSpacing(0.75f);
                    passwordPopup.InfoGUI.multiline = true;
                    yield break;
		}
        else		
        {
         // Any other reply only unlocks the popup and then closes it with nothing stored.
         if (AdventureManager.IsDeveloper)
				Debug.Log(" AdventureManager.Instance.answerString " + AdventureManager.Instance.answerString);
			passwordPopup.btnCancel.TouchDown += popupCancel;
			passwordPopup.btnOK.TouchDown += popupOK;
			passwordPopup.LoginEditGUI.controlIsEnabled = true;
			passwordPopup.passwordEditGUI.controlIsEnabled = true;
        }
		// Reached by YES, by a finished NO branch and by unknown replies; the error branches left
		// earlier with yield break.
		facebookCollider.gameObject.SetActiveRecursively(false);
		passwordPopup.rootObj.SetActiveRecursively(false);
	}
    #endregion Websave Board

    #region Options communication with buttons

    /// <summary>
    /// Subscribes both touch phases of each options button, in the same way as the other boards.
    /// </summary>
    private void AttachOptionButtons()
    {
        for (ushort i = 0; i < optionsButtons.Length; ++i)
        {
            optionsButtons[i].TouchDown += OptionsButton_TouchDown;
            optionsButtons[i].TouchUp += OptionsButton_TouchUp;
        }
    }

    private void DetachOptionButtons()
    {
        for (ushort i = 0; i < optionsButtons.Length; ++i)
        {
            optionsButtons[i].TouchDown -= OptionsButton_TouchDown;
            optionsButtons[i].TouchUp -= OptionsButton_TouchUp;
        }
    }

    private void OptionsButton_TouchDown(ObserverTouch touch)
    {
        for (ushort i = 0; i < optionsButtons.Length; ++i)
        {
            if (touch.TouchCollider.Equals(optionsButtons[i]))
            {
                OptionButton_Action(ButtonPhases.TouchDown, (OptionsButtons) i);
                break;
            }
        }
    }

    private void OptionsButton_TouchUp(ObserverTouch touch)
    {
        for (ushort i = 0; i < optionsButtons.Length; ++i)
        {
            if (touch.TouchCollider.Equals(optionsButtons[i]))
            {
                OptionButton_Action(ButtonPhases.TouchUp, (OptionsButtons) i);
                break;
            }
        }
    }

    /// <summary>
    /// Option toggles need both phases. TouchDown on one choice of a pair shrinks the other
    /// choice's indicator, and TouchUp on the pressed choice switches the flag and grows its own
    /// indicator. Sliders start a drag on TouchDown and end it on TouchUp.
    /// </summary>
    private void OptionButton_Action(ButtonPhases buttonPhase, OptionsButtons optionsButton)
    {
        // Return if menu isn't show
        if (currentBoard != Boards.Options)
            return;

        if (Animate.Instance.IsPlaying(cameraKeyFrame))
            return;

        switch (buttonPhase)
        {
            case ButtonPhases.TouchDown:
                SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.TasksSpeech.Tasks.snd_wybor_ikony_2);
                switch (optionsButton)
                {
                    // Pressing Off while always-run is on shrinks the On indicator; with
                    // always-run already off, AnimAlwaysRunButtonIn returns and nothing moves.
                    case OptionsButtons.AlwaysRunOff:
                        AnimAlwaysRunButtonIn(OptionsButtons.AlwaysRunOn);
                        break;
                    case OptionsButtons.AlwaysRunOn:
                        AnimAlwaysRunButtonIn(OptionsButtons.AlwaysRunOff);
                        break;
                    case OptionsButtons.EnglishSubtitles:
                        AnimSubsLanguageButtonIn(OptionsButtons.PolishSubtitles);
                        break;
                    case OptionsButtons.PolishSubtitles:
                        AnimSubsLanguageButtonIn(OptionsButtons.EnglishSubtitles);
                        break;
                    case OptionsButtons.Back:
                        optionsButtons[2].renderer.enabled = true;
                        break;
                    case OptionsButtons.SoundsOnOff:
                        AnimSoundOnOffButtonIn();
                        break;
                    case OptionsButtons.ShowSubtitles:
                        AnimShowSubsButtonIn();
                        break;
                    case OptionsButtons.HintsOnOff:
                        AnimShowHintsButtonIn();
                        break;
                    // The drag flag is set before the coroutine starts, because its loop runs only
                    // while the flag is true and its first step runs inside StartCoroutine.
                    case OptionsButtons.MusicVolume:
                        changeMVol = true;
                        StartCoroutine( MusicVolumeCoroutine());
                        break;
                    case OptionsButtons.SfxSpeechVolume:
                        changeSSVol = true;
                        StartCoroutine( SfxSpeechVolumeCoroutine());
                        break;
                }
                break;
            case ButtonPhases.TouchUp:
                switch (optionsButton)
                {
                    case OptionsButtons.AlwaysRunOff:
                        AnimAlwaysRunButtonOut(OptionsButtons.AlwaysRunOff);
                        break;
                    case OptionsButtons.AlwaysRunOn:
                        AnimAlwaysRunButtonOut(OptionsButtons.AlwaysRunOn);
                        break;
                    case OptionsButtons.EnglishSubtitles:
                        AnimSubsLanguageButtonOut(OptionsButtons.EnglishSubtitles);
                        break;
                    case OptionsButtons.PolishSubtitles:
                        AnimSubsLanguageButtonOut(OptionsButtons.PolishSubtitles);
                        break;
                    case OptionsButtons.Back:
                        optionsButtons[2].renderer.enabled = false;
                        GoToMainBoard();
                        break;
                    case OptionsButtons.SoundsOnOff:
                        AnimSoundOnOffButtonOut();
                        break;
                    case OptionsButtons.ShowSubtitles:
                        AnimShowSubsButtonOut();
                        break;
                    case OptionsButtons.HintsOnOff:
                        AnimShowHintsButtonOut();
                        break;
                    case OptionsButtons.MusicVolume:
                        changeMVol = false;
                        break;
                    case OptionsButtons.SfxSpeechVolume:
                        changeSSVol = false;
                        break;
                }
                break;
        }
    }

    #endregion Options communication with buttons

    #region Options Board

    private void GoToOptionsBoard()
    {
        if (!SwitchBoard(Boards.Options))
            return;
    }

    /// <summary>
    /// With force false the change applies only on the Options board and only when the flag
    /// differs, returning false otherwise so callers skip their animation. With force true the two
    /// indicators are set directly, On shown and Off hidden or the reverse. Both paths store the
    /// flag and write GameConfig.AlwaysRun.
    /// </summary>
    private bool SwitchAlwaysRunFlag(bool flag, bool force)
    {
        if (!force)
        {
            if (currentBoard != Boards.Options)
                return false;

            if (alwaysRunFlag == flag)
                return false;

            alwaysRunFlag = flag;
        }
        else if (force)
        {
            if (!flag)
            {
                optionsButtons[(int) OptionsButtons.AlwaysRunOn].transform.GetChild(0).localScale = new Vector3(
                    0.0f,
                    0.0f,
                    1.0f);
                optionsButtons[(int) OptionsButtons.AlwaysRunOff].transform.GetChild(0).localScale = Vector3.one;
            }
            else if (flag)
            {
                optionsButtons[(int) OptionsButtons.AlwaysRunOn].transform.GetChild(0).localScale = Vector3.one;
                optionsButtons[(int) OptionsButtons.AlwaysRunOff].transform.GetChild(0).localScale = new Vector3(
                    0.0f,
                    0.0f,
                    1.0f);
            }
            alwaysRunFlag = flag;
        }
        GameConfig.AlwaysRun = flag;
        return true;
    }

    /// <summary>
    /// Shrinks the indicator of the choice that is currently selected, when it matches the flag:
    /// the On indicator only while always-run is true, the Off indicator only while it is false. A
    /// press on the already selected choice passes the other one here, which returns.
    /// </summary>
    private void AnimAlwaysRunButtonIn(OptionsButtons optionButton)
    {
        if (currentBoard != Boards.Options)
            return;

        if (optionButton != OptionsButtons.AlwaysRunOff && optionButton != OptionsButtons.AlwaysRunOn)
            return;

        switch (optionButton)
        {
            case OptionsButtons.AlwaysRunOff:
                if (alwaysRunFlag)
                    return;
                break;
            case OptionsButtons.AlwaysRunOn:
                if (!alwaysRunFlag)
                    return;
                break;
            default:
                return;
        }
        alwaysRunInKeyFrame = new Animate.SequenceKeyFrame(
            200,
            new Animate.SimultaneousKeyFrame(
                    201,
                    new Animate.ScaleToLocalX(
                            202,
                            optionsButtons[(int) optionButton].transform.GetChild(0),
                            0.0f,
                            alwaysRunInDuration,
                            alwaysRunInEase),
                    new Animate.ScaleToLocalY(
                            203,
                            optionsButtons[(int) optionButton].transform.GetChild(0),
                            0.0f,
                            alwaysRunInDuration,
                            alwaysRunInEase)
                )
            );

        Animate.Instance.StartKeyFrame(alwaysRunInKeyFrame);
    }

    /// <summary>
    /// Switches always-run to the pressed choice and grows that choice's indicator to full size;
    /// when the flag already had that value SwitchAlwaysRunFlag returns false and no animation
    /// starts.
    /// </summary>
    private void AnimAlwaysRunButtonOut(OptionsButtons optionButton)
    {
        if (currentBoard != Boards.Options)
            return;

        switch (optionButton)
        {
            case OptionsButtons.AlwaysRunOff:
                if (!SwitchAlwaysRunFlag(false, false))
                {
                    return;
                }
                break;
            case OptionsButtons.AlwaysRunOn:
                if (!SwitchAlwaysRunFlag(true, false))
                {
                    return;
                }
                break;
            default:
                return;
        }
        alwaysRunOutKeyFrame = new Animate.SequenceKeyFrame(
            210,
            new Animate.SimultaneousKeyFrame(
                    211,
                    new Animate.ScaleToLocalX(
                            212,
                            optionsButtons[(int) optionButton].transform.GetChild(0),
                            1.0f,
                            alwaysRunOutDuration,
                            alwaysRunOutEase),
                    new Animate.ScaleToLocalY(
                            213,
                            optionsButtons[(int) optionButton].transform.GetChild(0),
                            1.0f,
                            alwaysRunOutDuration,
                            alwaysRunOutEase)
                )
            );

        Animate.Instance.StartKeyFrame(alwaysRunOutKeyFrame);
    }

    /// <summary>
    /// With force false the change applies only on the Options board and only when the flag
    /// differs; it writes GameConfig.SoundOn and fades both volumes to 0, or back to the last
    /// dragged levels. With force true, used at Start, it sets the indicator, fades toward 0 or the
    /// current volumes and does not write GameConfig.
    /// </summary>
    private bool SwitchEnableSoundsFlag(bool flag, bool force)
    {
        if (!force)
        {
            if (currentBoard != Boards.Options)
                return false;

            if (enableSoundsFlag == flag)
                return false;

            enableSoundsFlag = flag;
            GameConfig.SoundOn = enableSoundsFlag;

            // The fade coroutines stop themselves when enableSoundsFlag changes again, so a newer
            // toggle takes over from an older fade.
            if (!flag)
            {
                StartCoroutine( MusicVolumeCoroutine(0.0f));
            StartCoroutine( SfxSpeechVolumeCoroutine(0.0f));
            }

            else if (flag)
            {
                StartCoroutine( MusicVolumeCoroutine(lastMusicVolume));
                StartCoroutine( SfxSpeechVolumeCoroutine(lastSfxVolume));
            }
        }
        else if (force)
        {
            // The indicator is shown when sound is off and hidden when sound is on, the reverse of
            // the other toggles.
            if (!flag)
            {
                optionsButtons[(int) OptionsButtons.SoundsOnOff].transform.GetChild(0).localScale = Vector3.one;
                StartCoroutine( MusicVolumeCoroutine(0.0f));
                StartCoroutine( SfxSpeechVolumeCoroutine(0.0f));
            }
            else if (flag)
            {
                optionsButtons[(int) OptionsButtons.SoundsOnOff].transform.GetChild(0).localScale = new Vector3(
                    0.0f,
                    0.0f,
                    1.0f);
                StartCoroutine( MusicVolumeCoroutine(currentMusicVolume));
                StartCoroutine( SfxSpeechVolumeCoroutine(currentSfxVolume));
            }
            enableSoundsFlag = flag;
        }
        return true;
    }

    /// <summary>
    /// Called on TouchDown and by the drag coroutines. With sound on it only sets
    /// allowToSwitchSoundOption so the TouchUp turns sound off; with sound off it switches sound on
    /// and hides the indicator, and that press's TouchUp then does nothing. It refuses while both
    /// remembered volumes are at or below 0.01, so sound cannot be switched on into silence.
    /// </summary>
    private void AnimSoundOnOffButtonIn()
    {
        if (currentBoard != Boards.Options)
            return;
        if (lastMusicVolume <= soundsOffValue && lastSfxVolume <= soundsOffValue)
            return;
        allowToSwitchSoundOption = false;

        if (enableSoundsFlag)
        {
            allowToSwitchSoundOption = true;
            return;
        }
        if (!SwitchEnableSoundsFlag(true, false))
        {
            return;
        }
        soundOnOffKeyFrame = new Animate.SequenceKeyFrame(
            220,
            new Animate.SimultaneousKeyFrame(
                    221,
                    new Animate.ScaleToLocalX(
                            222,
                            optionsButtons[(int) OptionsButtons.SoundsOnOff].transform.GetChild(0),
                            0.0f,
                            soundOnOffInDuration,
                            soundOnOffInEase),
                    new Animate.ScaleToLocalY(
                            223,
                            optionsButtons[(int) OptionsButtons.SoundsOnOff].transform.GetChild(0),
                            0.0f,
                            soundOnOffInDuration,
                            soundOnOffInEase)
                )
            );

        Animate.Instance.StartKeyFrame(soundOnOffKeyFrame);
    }

    /// <summary>
    /// Switches sound off and shows the indicator, but only right after AnimSoundOnOffButtonIn or a
    /// drag coroutine set allowToSwitchSoundOption; the flag is cleared first so one press switches
    /// at most once.
    /// </summary>
    private void AnimSoundOnOffButtonOut()
    {
        if (currentBoard != Boards.Options)
            return;
        if (!allowToSwitchSoundOption)
            return;
        allowToSwitchSoundOption = false;

        if (!SwitchEnableSoundsFlag(false, false))
        {
            return;
        }
        soundOnOffKeyFrame = new Animate.SequenceKeyFrame(
            220,
            new Animate.SimultaneousKeyFrame(
                    221,
                    new Animate.ScaleToLocalX(
                            222,
                            optionsButtons[(int) OptionsButtons.SoundsOnOff].transform.GetChild(0),
                            1.0f,
                            soundOnOffOutDuration,
                            soundOnOffOutEase),
                    new Animate.ScaleToLocalY(
                            223,
                            optionsButtons[(int) OptionsButtons.SoundsOnOff].transform.GetChild(0),
                            1.0f,
                            soundOnOffOutDuration,
                            soundOnOffOutEase)
                )
            );

        Animate.Instance.StartKeyFrame(soundOnOffKeyFrame);
    }

    /// <summary>
    /// Runs while the music slider is held. Each frame the pointer eases toward the finger's X, the
    /// volume is read back from where the pointer actually is, the slider tilts, and GameConfig and
    /// the sound system get the new volume.
    /// </summary>
    private IEnumerator MusicVolumeCoroutine()
    {
        if (currentBoard != Boards.Options)
            yield break;

        if (mVolPointer == null)
        {
            mVolPointer = optionsButtons[(int) OptionsButtons.MusicVolume].transform.GetChild(0);
            mVolPointerLPos = mVolPointer.localPosition;
        }

        while (changeMVol)
        {
            // The mouse position is turned into a world point, moved by the center and clamped.
            // With the center at 50.8, a world X of 53.05 gives a local target of 2.25, and a
            // world X of 60 clamps to 4.5.
            Vector3 ms = menuCamera.ScreenToWorldPoint(Input.mousePosition);
            mVolPointerLPos.x = ms.x;
            mVolPointerLPos.x -= mVolPointerPosClamp.GetCenter;
            mVolPointerLPos.x = Mathf.Clamp(mVolPointerLPos.x, mVolPointerPosClamp.GetMin, mVolPointerPosClamp.GetMax);
            mVolPointer.localPosition = Vector3.Lerp(
                mVolPointer.localPosition,
                mVolPointerLPos,
                Time.deltaTime * volumeLerpSpeed);
            // Volume is (x − min) / range: a pointer at 2.25 gives (2.25 + 4.5) / 9 = 0.75 and a
            // tilt of -4 + 11 * 0.75 = 4.25 degrees. Because x follows the eased pointer, the
            // volume lags the finger by the lerp.
            currentMusicVolume = (mVolPointer.localPosition.x - mVolPointerPosClamp.GetMin) /
                                 mVolPointerPosClamp.GetRange;
            lastMusicVolume = currentMusicVolume;

            mVolLRot.z = mVolRotClamp.GetMin + mVolRotClamp.GetRange * currentMusicVolume;
            optionsButtons[(int) OptionsButtons.MusicVolume].transform.localEulerAngles = mVolLRot;

            GameConfig.MusicVolume = currentMusicVolume;
            soundSystemScript.SetMusicVolume(currentMusicVolume);
			// Dragging above 0.01 with sound off switches sound on; the effects volume is copied
			// into lastSfxVolume first, so the fade started by the switch keeps it where it is.
			// Dropping both sliders to 0.01 or below with sound on switches sound off, setting
			// allowToSwitchSoundOption so AnimSoundOnOffButtonOut accepts the call.
			bool sf = enableSoundsFlag;
			if(!sf)
			{
				if(currentMusicVolume > soundsOffValue)
				{
					GameConfig.SoundOn = true;
					lastSfxVolume = currentSfxVolume;
					AnimSoundOnOffButtonIn ();
				}
			}
			else if(sf)
			{
				if(currentMusicVolume <= soundsOffValue && currentSfxVolume <= soundsOffValue)
				{
					GameConfig.SoundOn = false;
					allowToSwitchSoundOption = true;	
					AnimSoundOnOffButtonOut ();
				}
			}
            yield return 0;
        }
    }

        /// <summary>
        /// Fades music toward the given volume without a finger, placing pointer and tilt from the
        /// volume each frame. It stops when the slider is grabbed, when enableSoundsFlag changes
        /// from its value at start, or when Mathf.Approximately reports the target reached.
        /// </summary>
        private IEnumerator MusicVolumeCoroutine(float musicVolume)
    {
        if (mVolPointer == null)
        {
            mVolPointer = optionsButtons[(int) OptionsButtons.MusicVolume].transform.GetChild(0);
            mVolPointerLPos = mVolPointer.localPosition;
        }

        bool soundsFlag = enableSoundsFlag;

        while (!changeMVol && soundsFlag == enableSoundsFlag)
        {
            currentMusicVolume = Mathf.Lerp(currentMusicVolume, musicVolume, Time.deltaTime * volumeLerpSpeed);
            mVolPointerLPos.x = mVolPointerPosClamp.GetMin + mVolPointerPosClamp.GetRange * currentMusicVolume;
            mVolPointer.localPosition = mVolPointerLPos;
            mVolLRot.z = mVolRotClamp.GetMin + mVolRotClamp.GetRange * currentMusicVolume;
            optionsButtons[(int) OptionsButtons.MusicVolume].transform.localEulerAngles = mVolLRot;

            GameConfig.MusicVolume = currentMusicVolume;
            soundSystemScript.SetMusicVolume(currentMusicVolume);
            if (Mathf.Approximately(currentMusicVolume, musicVolume))
            {
                yield break;
            }
            yield return 0;
        }
    }

    /// <summary>
    /// Effects and speech counterpart of the music drag, with its own center of 51.25843 and tilt
    /// of -3 to 3 degrees, so a volume of 0.5 leaves the slider level at 0.
    /// </summary>
    private IEnumerator SfxSpeechVolumeCoroutine()
    {
        if (currentBoard != Boards.Options)
            yield break;

        if (sSVolPointer == null)
        {
            sSVolPointer = optionsButtons[(int) OptionsButtons.SfxSpeechVolume].transform.GetChild(0);
            sSVolPointerLPos = sSVolPointer.localPosition;
        }

        while (changeSSVol)
        {
            Vector3 ms = menuCamera.ScreenToWorldPoint(Input.mousePosition);
            sSVolPointerLPos.x = ms.x;
            sSVolPointerLPos.x -= sSVolPointerPosClamp.GetCenter;
            sSVolPointerLPos.x = Mathf.Clamp(
                sSVolPointerLPos.x,
                sSVolPointerPosClamp.GetMin,
                sSVolPointerPosClamp.GetMax);
            sSVolPointer.localPosition = Vector3.Lerp(
                sSVolPointer.localPosition,
                sSVolPointerLPos,
                Time.deltaTime * volumeLerpSpeed);
            currentSfxVolume = (sSVolPointer.localPosition.x - sSVolPointerPosClamp.GetMin) /
                               sSVolPointerPosClamp.GetRange;
            lastSfxVolume = currentSfxVolume;

            sSVolLRot.z = sSVolRotClamp.GetMin + sSVolRotClamp.GetRange * currentSfxVolume;
            optionsButtons[(int) OptionsButtons.SfxSpeechVolume].transform.localEulerAngles = sSVolLRot;

            GameConfig.SpeechVolume = currentSfxVolume;
            soundSystemScript.SetVolume(currentSfxVolume);
            // While dragging, a sample plays whenever the previous one has finished, picked from
            // eight consecutive events starting at kr_dod63a because Random.Range with ints
            // excludes its upper bound 8.
            if (!soundSystemScript.IsPlaying(lastSoundClip))
            {
                lastSoundClip = SoundSystemEvents.TasksSpeech.Tasks.kr_dod63a + UnityEngine.Random.Range(0, 8);
                    soundSystemScript.PlayEventOnce(lastSoundClip);
            }
			// Mirror of the music rule: raising effects above 0.01 with sound off switches sound
			// on and keeps the music level; both at or below 0.01 with sound on switches it off.
			bool sf = enableSoundsFlag;
			if(!sf)
			{
				if(currentSfxVolume > soundsOffValue)
				{
					GameConfig.SoundOn = true;
					lastMusicVolume = currentMusicVolume;
					AnimSoundOnOffButtonIn ();
				}
			}
			else if(sf)
			{
				if(currentMusicVolume <= soundsOffValue && currentSfxVolume <= soundsOffValue)
				{
					GameConfig.SoundOn = false;
					allowToSwitchSoundOption = true;	
					AnimSoundOnOffButtonOut ();
				}
			}
            yield return 0;
        }
    }

    /// <summary>
    /// Effects and speech counterpart of the music fade; the parameter named musicVolume is the
    /// effects target, and the same three conditions end the loop.
    /// </summary>
    private IEnumerator SfxSpeechVolumeCoroutine(float musicVolume)
    {
        if (sSVolPointer == null)
        {
            sSVolPointer = optionsButtons[(int)OptionsButtons.SfxSpeechVolume].transform.GetChild(0);
            sSVolPointerLPos = sSVolPointer.localPosition;
        }

        bool soundsFlag = enableSoundsFlag;


        while (!changeSSVol && soundsFlag == enableSoundsFlag)
        {
            currentSfxVolume = Mathf.Lerp(currentSfxVolume, musicVolume, Time.deltaTime * volumeLerpSpeed);
            sSVolPointerLPos.x = sSVolPointerPosClamp.GetMin + sSVolPointerPosClamp.GetRange * currentSfxVolume;
            sSVolPointer.localPosition = sSVolPointerLPos;
            sSVolLRot.z = sSVolRotClamp.GetMin + sSVolRotClamp.GetRange * currentSfxVolume;
            optionsButtons[(int)OptionsButtons.SfxSpeechVolume].transform.localEulerAngles = sSVolLRot;

            GameConfig.SpeechVolume = currentSfxVolume;
            soundSystemScript.SetVolume(currentSfxVolume);

            if (Mathf.Approximately(currentSfxVolume, musicVolume))
            {
                yield break;
            }
            yield return 0;
        }
    }

    /// <summary>
    /// Only English and Polish are accepted; any other language throws before any state changes.
    /// Without force the change needs the Options board and a different language; with force the
    /// two indicators are set directly, the chosen one shown. Both paths store the language in the
    /// field and in GameConfig.
    /// </summary>
    private bool SwitchSubtitlesLanguage(SystemLanguage subsLanguage, bool force)
    {
        if (subsLanguage != SystemLanguage.English && subsLanguage != SystemLanguage.Polish)
        {
            throw new UnityException("LANGUAGE NOT SUPPORTED");
        }

        if (!force)
        {
            if (currentBoard != Boards.Options)
                return false;

            if (currentSubsLanguage == subsLanguage)
                return false;
        }
        else if (force)
        {
            switch (subsLanguage)
            {
                case SystemLanguage.English:
                    optionsButtons[(int) OptionsButtons.EnglishSubtitles].transform.GetChild(0).localScale =
                        Vector3.one;
                    optionsButtons[(int) OptionsButtons.PolishSubtitles].transform.GetChild(0).localScale = new Vector3
                        (
                        0.0f,
                        0.0f,
                        1.0f);
                    break;
                case SystemLanguage.Polish:
                    optionsButtons[(int) OptionsButtons.EnglishSubtitles].transform.GetChild(0).localScale = new Vector3
                        (
                        0.0f,
                        0.0f,
                        1.0f);
                    optionsButtons[(int) OptionsButtons.PolishSubtitles].transform.GetChild(0).localScale = Vector3.one;
                    break;
            }
        }
        currentSubsLanguage = subsLanguage;
        GameConfig.SubtitlesLanguage = currentSubsLanguage;
        return true;
    }

    /// <summary>
    /// Shrinks the indicator of the language currently selected, reached when the other language's
    /// button is pressed; pressing the selected language's own button passes the other language
    /// here, which returns.
    /// </summary>
    private void AnimSubsLanguageButtonIn(OptionsButtons optionButton)
    {
        if (currentBoard != Boards.Options)
            return;

        if (optionButton != OptionsButtons.EnglishSubtitles && optionButton != OptionsButtons.PolishSubtitles)
            return;

        switch (optionButton)
        {
            case OptionsButtons.EnglishSubtitles:
                if (currentSubsLanguage == SystemLanguage.Polish)
                    return;
                break;
            case OptionsButtons.PolishSubtitles:
                if (currentSubsLanguage == SystemLanguage.English)
                    return;

                break;
            default:
                return;
        }
        subsLangInKeyFrame = new Animate.SequenceKeyFrame(
            230,
            new Animate.SimultaneousKeyFrame(
                    231,
                    new Animate.ScaleToLocalX(
                            232,
                            optionsButtons[(int) optionButton].transform.GetChild(0),
                            0.0f,
                            subsLangInDuration,
                            subsLangInEase),
                    new Animate.ScaleToLocalY(
                            233,
                            optionsButtons[(int) optionButton].transform.GetChild(0),
                            0.0f,
                            subsLangInDuration,
                            subsLangInEase)
                )
            );

        Animate.Instance.StartKeyFrame(subsLangInKeyFrame);
    }

    /// <summary>
    /// Switches subtitles to the pressed language and grows its indicator; when that language is
    /// already set SwitchSubtitlesLanguage returns false and no animation plays.
    /// </summary>
    private void AnimSubsLanguageButtonOut(OptionsButtons optionButton)
    {
        if (currentBoard != Boards.Options)
            return;
        switch (optionButton)
        {
            case OptionsButtons.EnglishSubtitles:
                if (!SwitchSubtitlesLanguage(SystemLanguage.English, false))
                    return;
                break;
            case OptionsButtons.PolishSubtitles:
                if (!SwitchSubtitlesLanguage(SystemLanguage.Polish, false))
                    return;
                break;
            default:
                return;
        }
        subsLangOutKeyFrame = new Animate.SequenceKeyFrame(
            240,
            new Animate.SimultaneousKeyFrame(
                    241,
                    new Animate.ScaleToLocalX(
                            242,
                            optionsButtons[(int) optionButton].transform.GetChild(0),
                            1.0f,
                            subsLangOutDuration,
                            subsLangOutEase),
                    new Animate.ScaleToLocalY(
                            243,
                            optionsButtons[(int) optionButton].transform.GetChild(0),
                            1.0f,
                            subsLangOutDuration,
                            subsLangOutEase)
                )
            );

        Animate.Instance.StartKeyFrame(subsLangOutKeyFrame);
    }

    /// <summary>
    /// Without force the change needs the Options board and a different value; with force the
    /// indicator is set directly, shown for true and hidden for false. Both paths store the flag
    /// and write GameConfig.ShowSubtitles.
    /// </summary>
    private bool SwitchShowSubsFlag(bool flag, bool force)
    {
        if (!force)
        {
            if (currentBoard != Boards.Options)
                return false;

            if (showSubsFlag == flag)
                return false;
        }
        else if (force)
        {
            if (!flag)
            {
                optionsButtons[(int) OptionsButtons.ShowSubtitles].transform.GetChild(0).localScale = new Vector3(
                    0.0f,
                    0.0f,
                    1.0f);
            }
            else if (flag)
            {
                optionsButtons[(int) OptionsButtons.ShowSubtitles].transform.GetChild(0).localScale = Vector3.one;
            }
        }
        showSubsFlag = flag;
        GameConfig.ShowSubtitles = flag;
        return true;
    }

    /// <summary>
    /// One press flips the option. With subtitles on, TouchDown turns them off and shrinks the
    /// indicator, and allowToSwitchShowSubsOption stays false so TouchUp does nothing. With
    /// subtitles off, TouchDown only sets that flag and its switch call fails, so TouchUp turns
    /// them on.
    /// </summary>
    private void AnimShowSubsButtonIn()
    {
        if (currentBoard != Boards.Options)
            return;

        if (!showSubsFlag)
            allowToSwitchShowSubsOption = true;

        if (!SwitchShowSubsFlag(false, false))
        {
            return;
        }
        subsOnOffKeyFrame = new Animate.SequenceKeyFrame(
            250,
            new Animate.SimultaneousKeyFrame(
                    251,
                    new Animate.ScaleToLocalX(
                            252,
                            optionsButtons[(int) OptionsButtons.ShowSubtitles].transform.GetChild(0),
                            0.0f,
                            subsOnOffInDuration,
                            subsOnOffInEase),
                    new Animate.ScaleToLocalY(
                            253,
                            optionsButtons[(int) OptionsButtons.ShowSubtitles].transform.GetChild(0),
                            0.0f,
                            subsOnOffInDuration,
                            subsOnOffInEase)
                )
            );

        Animate.Instance.StartKeyFrame(subsOnOffKeyFrame);
    }

    /// <summary>
    /// Turns subtitles on and grows the indicator, but only after a TouchDown that found them off;
    /// the permission is cleared first so it is used once.
    /// </summary>
    private void AnimShowSubsButtonOut()
    {
        if (currentBoard != Boards.Options)
            return;

        if (!allowToSwitchShowSubsOption)
            return;
        allowToSwitchShowSubsOption = false;

        if (!SwitchShowSubsFlag(true, false))
        {
            return;
        }
        subsOnOffKeyFrame = new Animate.SequenceKeyFrame(
            250,
            new Animate.SimultaneousKeyFrame(
                    251,
                    new Animate.ScaleToLocalX(
                            252,
                            optionsButtons[(int) OptionsButtons.ShowSubtitles].transform.GetChild(0),
                            1.0f,
                            subsOnOffOutDuration,
                            subsOnOffOutEase),
                    new Animate.ScaleToLocalY(
                            253,
                            optionsButtons[(int) OptionsButtons.ShowSubtitles].transform.GetChild(0),
                            1.0f,
                            subsOnOffOutDuration,
                            subsOnOffOutEase)
                )
            );

        Animate.Instance.StartKeyFrame(subsOnOffKeyFrame);
    }

    /// <summary>
    /// Same rules as SwitchShowSubsFlag, for the hints option and GameConfig.HintOn.
    /// </summary>
    private bool SwitchShowHintsFlag(bool flag, bool force)
    {
        if (!force)
        {
            if (currentBoard != Boards.Options)
                return false;

            if (showHintsFlag == flag)
                return false;
        }
        else if (force)
        {
            if (!flag)
            {
                optionsButtons[(int) OptionsButtons.HintsOnOff].transform.GetChild(0).localScale = new Vector3(
                    0.0f,
                    0.0f,
                    1.0f);
            }
            else if (flag)
            {
                optionsButtons[(int) OptionsButtons.HintsOnOff].transform.GetChild(0).localScale = Vector3.one;
            }
        }
        showHintsFlag = flag;
        GameConfig.HintOn = flag;
        return true;
    }

    /// <summary>
    /// Same one-press flip as the subtitle toggle: TouchDown turns hints off when on, otherwise it
    /// allows the TouchUp to turn them on. The animation reuses the subtitle toggle durations and
    /// eases.
    /// </summary>
    private void AnimShowHintsButtonIn()
    {
        if (currentBoard != Boards.Options)
            return;

        if (!showHintsFlag)
            allowToSwitchShowHintsOption = true;

        if (!SwitchShowHintsFlag(false, false))
        {
            return;
        }
        hintsOnOffKeyFrame = new Animate.SequenceKeyFrame(
            350,
            new Animate.SimultaneousKeyFrame(
                    351,
                    new Animate.ScaleToLocalX(
                            352,
                            optionsButtons[(int) OptionsButtons.HintsOnOff].transform.GetChild(0),
                            0.0f,
                            subsOnOffInDuration,
                            subsOnOffInEase),
                    new Animate.ScaleToLocalY(
                            353,
                            optionsButtons[(int) OptionsButtons.HintsOnOff].transform.GetChild(0),
                            0.0f,
                            subsOnOffInDuration,
                            subsOnOffInEase)
                )
            );

        Animate.Instance.StartKeyFrame(hintsOnOffKeyFrame);
    }

    /// <summary>
    /// Turns hints on and grows the indicator, only after a TouchDown that found them off; the
    /// permission flag is cleared first.
    /// </summary>
    private void AnimShowHintsButtonOut()
    {
        if (currentBoard != Boards.Options)
            return;

        if (!allowToSwitchShowHintsOption)
            return;
        allowToSwitchShowHintsOption = false;

        if (!SwitchShowHintsFlag(true, false))
        {
            return;
        }
        hintsOnOffKeyFrame = new Animate.SequenceKeyFrame(
            350,
            new Animate.SimultaneousKeyFrame(
                    351,
                    new Animate.ScaleToLocalX(
                            352,
                            optionsButtons[(int) OptionsButtons.HintsOnOff].transform.GetChild(0),
                            1.0f,
                            subsOnOffOutDuration,
                            subsOnOffOutEase),
                    new Animate.ScaleToLocalY(
                            353,
                            optionsButtons[(int) OptionsButtons.HintsOnOff].transform.GetChild(0),
                            1.0f,
                            subsOnOffOutDuration,
                            subsOnOffOutEase)
                )
            );

        Animate.Instance.StartKeyFrame(hintsOnOffKeyFrame);
    }

    #endregion Options Board

    #region Credits communication with buttons

    /// <summary>
    /// Subscribes both touch phases of each credits button.
    /// </summary>
    private void AttachCreditsButtons()
    {
        for (ushort i = 0; i < creditsButtons.Length; ++i)
        {
            creditsButtons[i].TouchDown += CreditsButton_TouchDown;
            creditsButtons[i].TouchUp += CreditsButton_TouchUp;
        }
    }

    private void DetachCreditsButtons()
    {
        for (ushort i = 0; i < creditsButtons.Length; ++i)
        {
            creditsButtons[i].TouchDown -= CreditsButton_TouchDown;
            creditsButtons[i].TouchUp -= CreditsButton_TouchUp;
        }
    }

    private void CreditsButton_TouchDown(ObserverTouch touch)
    {
        for (ushort i = 0; i < creditsButtons.Length; ++i)
        {
            if (touch.TouchCollider.Equals(creditsButtons[i]))
            {
                CreditsButton_Action(ButtonPhases.TouchDown, (CreditsButtons) i);
                break;
            }
        }
    }

    private void CreditsButton_TouchUp(ObserverTouch touch)
    {
        for (ushort i = 0; i < creditsButtons.Length; ++i)
        {
            if (touch.TouchCollider.Equals(creditsButtons[i]))
            {
                CreditsButton_Action(ButtonPhases.TouchUp, (CreditsButtons) i);
                break;
            }
        }
    }

    /// <summary>
    /// Credits has only Back: TouchDown highlights it with the click sound, TouchUp clears the
    /// highlight and returns to Main.
    /// </summary>
    private void CreditsButton_Action(ButtonPhases buttonPhase, CreditsButtons creditsButton)
    {
        // Return if menu isn't show
        if (currentBoard != Boards.Credits)
            return;

        if (Animate.Instance.IsPlaying(cameraKeyFrame))
            return;

        switch (buttonPhase)
        {
            case ButtonPhases.TouchDown:
                creditsButtons[(int) creditsButton].transform.GetChild(0).renderer.enabled = true;
                SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.TasksSpeech.Tasks.snd_wybor_ikony_2);
                break;
            case ButtonPhases.TouchUp:
                creditsButtons[(int) creditsButton].transform.GetChild(0).renderer.enabled = false;
                switch (creditsButton)
                {
                    case CreditsButtons.Back:
                        GoToMainBoard();
                        break;
                }
                break;
        }
    }

    #endregion Credits communication with buttons

    #region Credits Board

    private void GoToCreditsBoard()
    {
        if (!SwitchBoard(Boards.Credits))
            return;
    }

    /// <summary>
    /// Invoked by SwitchBoard one camera duration after the move to Credits starts, so the scroll
    /// begins as the camera arrives.
    /// </summary>
    private void DisplayCreditsText()
    {
        StartCoroutine(DisplayCreditsGUICoroutine());
    }

    /// <summary>
    /// Restarts the scroll clip whenever it stops, so the list loops for as long as Credits is the
    /// current board. Once currentBoard changes, on the first frame of the move back, the clip
    /// stops and the list returns to its start position.
    /// </summary>
    private IEnumerator DisplayCreditsGUICoroutine()
    {
        while (currentBoard == Boards.Credits)
        {
            if(!creditsList.isPlaying)
            {
               creditsList.Play("CreditsListScroll");
               
            }
            yield return 0;
        }
       creditsList.Stop();
	   creditsList.transform.localPosition = creditsTextStartLPos;
    }

    #endregion Credits Board

    #region Main Functionality

    /// <summary>
    /// Ease used by LoadGameEffect, taken from Animate's table at the EaseInOutQuad index.
    /// </summary>
    protected EaseFloat easeFunc = Animate.FloatDelegates[(int) Ease.EaseInOutQuad];

    private void OnContiuneChanged(int id, object param)
    {
        for (int i = 0; i < slots.Length; ++i)
        {
        }
    }

    /// <summary>
    /// Starts the camera move to another board and returns true, or returns false when already
    /// there, when a move is still playing, or when the route is not allowed. Continue, Websave,
    /// Options and Credits can be reached only from Main, and Main can be reached from any of them.
    /// currentBoard changes as soon as the move starts.
    /// </summary>
    private bool SwitchBoard(Boards expectedBoard)
    {
        if (currentBoard == expectedBoard)
            return false;

        if (Animate.Instance.IsPlaying(cameraKeyFrame))
            return false;

        switch (expectedBoard)
        {
            // Back to Main from Continue or Websave moves along X after invoking OnContiuneChanged
            // with false; from Credits or Options it moves along Y, taking only the relevant
            // coordinate from the Main target.
            case Boards.Main:
                switch (currentBoard)
                {
                    case Boards.Continue:
                        cameraKeyFrame = new Animate.SequenceKeyFrame(
                            100,
                            new Animate.InvokeDelagate(-1, OnContiuneChanged, false),
                            new Animate.MoveToLocalX(
                                    101,
                                    menuCamera.transform,
                                    cameraMoveDestinationsDict[Boards.Main].x,
                                    cameraDuration,
                                    cameraEase)
                        );
                        break;
                    case Boards.Websave:
                        cameraKeyFrame = new Animate.SequenceKeyFrame(
                            100,
                            new Animate.InvokeDelagate(-1, OnContiuneChanged, false),
                            new Animate.MoveToLocalX(
                                    101,
                                    menuCamera.transform,
                                    cameraMoveDestinationsDict[Boards.Main].x,
                                    cameraDuration,
                                    cameraEase)
                        );
                        break;
                    case Boards.Credits:
                        cameraKeyFrame = new Animate.SequenceKeyFrame(
                            100,
                            new Animate.MoveToLocalY(
                                    101,
                                    menuCamera.transform,
                                    cameraMoveDestinationsDict[Boards.Main].y,
                                    cameraDuration,
                                    cameraEase)
                        );
                        break;
                    case Boards.Options:
                        cameraKeyFrame = new Animate.SequenceKeyFrame(
                            100,
                            new Animate.MoveToLocalY(
                                    101,
                                    menuCamera.transform,
                                    cameraMoveDestinationsDict[Boards.Main].y,
                                    cameraDuration,
                                    cameraEase)
                        );
                        break;
                }
                break;
            // Continue moves along X to its own target and invokes OnContiuneChanged with true
            // once the move has finished.
            case Boards.Continue:
                if (currentBoard != Boards.Main)
                    return false;
                cameraKeyFrame = new Animate.SequenceKeyFrame(
                    100,
                    new Animate.MoveToLocalX(
                            101,
                            menuCamera.transform,
                            cameraMoveDestinationsDict[Boards.Continue].x,
                            cameraDuration,
                            cameraEase),
                    new Animate.InvokeDelagate(-1, OnContiuneChanged, true)
                );
                break;
            // Websave moves to the Continue target's X, so both boards share one camera column and
            // loadGameType decides what is shown there.
            case Boards.Websave:
                if (currentBoard != Boards.Main)
                    return false;
                cameraKeyFrame = new Animate.SequenceKeyFrame(
                    100,
                    new Animate.MoveToLocalX(
                            101,
                            menuCamera.transform,
                            cameraMoveDestinationsDict[Boards.Continue].x,
                            cameraDuration,
                            cameraEase),
                    new Animate.InvokeDelagate(-1, OnContiuneChanged, true)
                );
                break;
            // Options and Credits sit on the Y axis from Main, so only Y is animated.
            case Boards.Options:
                if (currentBoard != Boards.Main)
                    return false;
                switch (currentBoard)
                {
                    case Boards.Main:
                        cameraKeyFrame = new Animate.SequenceKeyFrame(
                            100,
                            new Animate.MoveToLocalY(
                                    101,
                                    menuCamera.transform,
                                    cameraMoveDestinationsDict[Boards.Options].y,
                                    cameraDuration,
                                    cameraEase)
                        );
                        break;
                }
                break;
			
            case Boards.Credits:
                if (currentBoard != Boards.Main)
                    return false;
                cameraKeyFrame = new Animate.SequenceKeyFrame(
                    100,
                    new Animate.MoveToLocalY(
                            101,
                            menuCamera.transform,
                            cameraMoveDestinationsDict[Boards.Credits].y,
                            cameraDuration,
                            cameraEase)
                );
                // The credits scroll starts after cameraDuration, 0.5 seconds, when the move has
                // finished.
                Invoke("DisplayCreditsText", cameraDuration);

                break;
            default:
                return false;
        }

        // currentBoard is set after the move starts; from then on every Action method ignores
        // input until Animate reports the key frame finished.
        Animate.Instance.StartKeyFrame(cameraKeyFrame);
        currentBoard = expectedBoard;
        return true;
    }

    /// <summary>
    /// Builds the board-to-position table once; later calls return at once. It falls back to
    /// Camera.main when no menu camera is assigned. Background i becomes the target of board i.
    /// </summary>
    private void GatherAvailableCameraSpots()
    {

        if (cameraMoveDestinationsDict != null)
            return;

        if (menuCamera == null)
            menuCamera = Camera.main;

        cameraMoveDestinationsDict = new Dictionary<Boards, Vector3>();

        for (ushort i = 0; i < menuBackgrounds.Length; ++i)
        {
            Boards menuboard = (Boards) i;

            Vector3 newMoveDestination;

            // The renderer's bounds centre is used when there is one, so the camera centres on the
            // visible background; otherwise the transform position is used.
            if (menuBackgrounds[i].renderer != null)
                newMoveDestination = menuBackgrounds[i].renderer.bounds.center;
            else
                newMoveDestination = menuBackgrounds[i].position;
            // Keeping the camera's own z means that moving to a target changes only x and y, never
            // the distance to the boards.
            newMoveDestination.z = menuCamera.transform.position.z;
            cameraMoveDestinationsDict.Add(menuboard, newMoveDestination);
        }
    }

    /// <summary>
    /// Places the camera on a board's target immediately. Without force, or for a board with no
    /// target, nothing happens.
    /// </summary>
    private void SetCameraPosition(Boards destinationBoard, bool force)
    {
        if (!cameraMoveDestinationsDict.ContainsKey(destinationBoard))
        {
            return;
        }

        if (!force)
        {
            return;
        }
        else if (force)
        {
            menuCamera.transform.position = cameraMoveDestinationsDict[destinationBoard];
        }
    }

    /// <summary>
    /// GUIText positions are viewport coordinates, so each label is moved to the viewport
    /// projection of its helper object; done every frame, the slot texts and version text follow
    /// the boards as the camera moves.
    /// </summary>
    private void UpdateSlotGUI()
    {
        for (int i = 0; i < slots.Length; ++i)
        {
            slots[i].uiMessage.transform.position = Camera.mainCamera.WorldToViewportPoint(slots[i].GUITextHelper.transform.position);
        }
        slotWebsave.uiMessage.transform.position = Camera.mainCamera.WorldToViewportPoint(slotWebsave.GUITextHelper.transform.position);
        versionGUI.transform.position = Camera.mainCamera.WorldToViewportPoint(versionGUIHelper.transform.position);
    }

    /// <summary>
    /// Runs after every Update each frame, so the labels use the camera position reached in that
    /// frame.
    /// </summary>
    private void LateUpdate()
    {
        UpdateSlotGUI();
    }

    #endregion Main Functionality
}
