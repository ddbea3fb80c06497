/*
 * Drives the options page of the notes: two volume sliders (speech and music) and four check
 * boxes. Attach subscribes the touch handlers and loads the current values from GameConfig. Each
 * handler writes its change to GameConfig and the sound system straight away. Slider touches set
 * an x target within [progressStart, progressEnd], and Update eases the marker towards it with
 * SmoothDamp, stretching it while it moves. Detach unsubscribes the handlers and applies any
 * language change recorded since Initialize.
 */
using UnityEngine;
using System.Collections.Generic;

public class NotesUIOptions : MonoBehaviour, INotesPage
{
    /// <summary>
    /// Indices into AdventureManager.Instance.Messages.Messages used for the option labels in
    /// Initialize.
    /// </summary>
    private const int
        NOTES_PLANSZA_MUSIC_LEVEL = 53,
        NOTES_PLANSZA_VOICE_LEVEL = 54,
        NOTES_PLANSZA_SOUND_OFF = 55,
        NOTES_PLANSZA_ALWAYS_RUN = 56,
        NOTES_PLANSZA_SUBS_OFF = 70,
        NOTES_PLANSZA_HINTS_ON = 71;

    /// <summary>
    /// Button ids index Buttons, targets, Markers and TextElements. Speech must be 0 and music 1,
    /// because Update moves the markers of indices 0 and 1 as the sliders. The elem ids index Elements.
    /// </summary>
    public static readonly int
        BtnSpeechVolume = 0,
        BtnMusicVolume = 1,
        BtnSoundOff = 2,
        BtnAlwaysRun = 3,
        BtnSubsOff = 4,
        BtnHintsOff = 5,
        
        elemSoundOffCheck = 11,
        elemAlwaysRunCheck = 13,
        elemSubsOffCheck = 14,
        elemHintsOffCheck = 17;

    /// <summary>
    /// Each helper gives the screen position for the TextElements entry at the same index.
    /// </summary>
    public GameObject[] GUITextHelpers;
    public GameObject[] Elements;
    public GUIText[] TextElements;
    public SpriteText[] TextElementsST;
	public ObserverCollider[] Buttons;

	public Transform[] Markers;
	/// <summary>
	/// targets holds each slider's goal x in local space. velocities is the SmoothDamp state for
	/// the same index. Both need at least two entries.
	/// </summary>
	public float[] targets;
	public float[] velocities;

	public float smoothTime = 0.1f;
	public float maxSpeed = 30f;

	/// <summary>
	/// Each flag mirrors whether its check element's renderer is enabled.
	/// </summary>
	protected bool soundOffCheck;
	protected bool alwaysRunCheck;
    protected bool subsOffCheck;
    protected bool hintsOffCheck;

    /// <summary>
    /// Marker x runs from 3.4 to 18.5, a length of 15.1. A volume v maps to 3.4 + v * 15.1, so 0.5
    /// gives 10.95.
    /// </summary>
    public static readonly float
        progressStart = 3.4f,
        progressEnd = 18.5f,
        progressLen = progressEnd - progressStart;

    /// <summary>
    /// Slider positions restored when sound is unchecked: music defaults to 3.4 + 0.7 * 15.1 =
    /// 13.97 and speech to 3.4 + 0.9 * 15.1 = 16.99.
    /// </summary>
    protected float saveMusic = progressStart + 0.7f * progressLen,
                    saveSpeech = progressStart + 0.9f * progressLen;

    public NotesUI notesScript;

	/// <summary>
	/// -1 until the first speech preview is started.
	/// </summary>
	private int lastTestEvent = -1;
	
	/// <summary>
	/// Unity calls Reset when the component is added or reset in the editor. It fills Elements with
	/// the direct children in hierarchy order, so the elem* indices depend on that order.
	/// </summary>
	private void Reset()
	{
		List<GameObject> gos = new List<GameObject>();

        foreach (Transform t in transform)
			gos.Add(t.gameObject);

		Elements = gos.ToArray();
	}

	/// <summary>
	/// Positions and sizes the labels and stores the current speech and subtitle languages for
	/// Detach to compare against. TextElements needs at least six entries, and at least as many as
	/// GUITextHelpers.
	/// </summary>
	public void Initialize(BaseAdventureScene scene, NotesUI notes)
	{
	    notesScript = notes;

        for (int i = 0; i < GUITextHelpers.Length; ++i)
        {
            Vector3 newPos = GUITextHelpers[i].transform.position;

            newPos = scene.UICam.WorldToViewportPoint(newPos);
            TextElements[i].transform.localPosition = newPos;
            TextElements[i].fontSize = notesScript.bigFontSize;
        }
	    speechLang = GameConfig.Language;
	    subsLang = GameConfig.SubtitlesLanguage;

        TextElements[BtnSpeechVolume].text = AdventureManager.Instance.Messages.Messages[NOTES_PLANSZA_VOICE_LEVEL];
        TextElements[BtnMusicVolume].text = AdventureManager.Instance.Messages.Messages[NOTES_PLANSZA_MUSIC_LEVEL];
        TextElements[BtnSoundOff].text = AdventureManager.Instance.Messages.Messages[NOTES_PLANSZA_SOUND_OFF];
        TextElements[BtnAlwaysRun].text = AdventureManager.Instance.Messages.Messages[NOTES_PLANSZA_ALWAYS_RUN];
        TextElements[BtnSubsOff].text = AdventureManager.Instance.Messages.Messages[NOTES_PLANSZA_SUBS_OFF];
        TextElements[BtnHintsOff].text = AdventureManager.Instance.Messages.Messages[NOTES_PLANSZA_HINTS_ON];

        UpdateLangsUIText();
	}

    private void UpdateLangsUIText()
    {
    }
	
	public void Release()
	{
	}
	
	private void SetVisibleLeft(bool visible)
	{
        for (int i = 0; i < Elements.Length; ++i)
			Elements[i].SetActiveRecursively(visible);

        for (int i = 0; i < TextElements.Length; ++i)
            TextElements[i].gameObject.SetActiveRecursively(visible);
	}
	
	private void SetVisibleRight(bool visible)
	{
	}
	
	public void SetVisible(NotesPageVisiblity visibility)
	{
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
	/// Places each marker directly at its stored volume and sets its target to the same x, so
	/// Update has no motion to play. The sound-off box is checked when either sound or music is
	/// off.
	/// </summary>
	private void GetValuesFromPrefs()
	{
		Vector3 pos = this.Markers[BtnMusicVolume].localPosition;
		pos.x = progressStart + GameConfig.MusicVolume * progressLen;
		this.Markers[BtnMusicVolume].localPosition = pos;
		targets[BtnMusicVolume] = pos.x;
		
		pos = this.Markers[BtnSpeechVolume].localPosition;
		pos.x = progressStart + GameConfig.SpeechVolume * progressLen;
		this.Markers[BtnSpeechVolume].localPosition = pos;
		targets[BtnSpeechVolume] = pos.x;
		
		soundOffCheck = !(GameConfig.SoundOn && GameConfig.MusicOn);
		Elements[elemSoundOffCheck].renderer.enabled = soundOffCheck;
		
		alwaysRunCheck = GameConfig.AlwaysRun;
		Elements[elemAlwaysRunCheck].renderer.enabled = alwaysRunCheck;

        // These two boxes are checked when subtitles are shown and when hints are on,
        // respectively.
        subsOffCheck = GameConfig.ShowSubtitles;
        Elements[elemSubsOffCheck].renderer.enabled = subsOffCheck;

        hintsOffCheck = GameConfig.HintOn;
        Elements[elemHintsOffCheck].renderer.enabled = hintsOffCheck;
	}
	
	/// <summary>
	/// Enables Update. Each slider sends all five touch and drag events to Button_Touch so its
	/// value follows the finger live.
	/// </summary>
	public void Attach()
	{
	    this.enabled = true;

		Buttons[BtnMusicVolume].TouchDown += Button_Touch;
		Buttons[BtnMusicVolume].TouchUp += Button_Touch;
		Buttons[BtnMusicVolume].BeginMove += Button_Touch;
		Buttons[BtnMusicVolume].Moving += Button_Touch;
		Buttons[BtnMusicVolume].EndMove += Button_Touch;
		
		Buttons[BtnSpeechVolume].TouchDown += Button_Touch;
		Buttons[BtnSpeechVolume].TouchUp += Button_Touch;
		Buttons[BtnSpeechVolume].BeginMove += Button_Touch;
		Buttons[BtnSpeechVolume].Moving += Button_Touch;
		Buttons[BtnSpeechVolume].EndMove += Button_Touch;
		
		Buttons[BtnSoundOff].TouchDown += Check_TouchDown;
		Buttons[BtnAlwaysRun].TouchDown += Run_TouchDown;
        Buttons[BtnSubsOff].TouchDown += SubsOff_TouchDown;
        Buttons[BtnHintsOff].TouchDown += HintsOff_TouchDown;

        for (int i = 0; i < Buttons.Length; ++i)
        {
            Buttons[i].FocusOn += Btn_FocusOn;
            Buttons[i].FocusOff += Btn_FocusOff;
        }

		GetValuesFromPrefs();
	}
	
	public void Detach()
	{
        this.enabled = false;

		Buttons[BtnMusicVolume].TouchDown -= Button_Touch;
		Buttons[BtnMusicVolume].TouchUp -= Button_Touch;
		Buttons[BtnMusicVolume].BeginMove -= Button_Touch;
		Buttons[BtnMusicVolume].Moving -= Button_Touch;
		Buttons[BtnMusicVolume].EndMove -= Button_Touch;
		
		Buttons[BtnSpeechVolume].TouchDown -= Button_Touch;
		Buttons[BtnSpeechVolume].TouchUp -= Button_Touch;
		Buttons[BtnSpeechVolume].BeginMove -= Button_Touch;
		Buttons[BtnSpeechVolume].Moving -= Button_Touch;
		Buttons[BtnSpeechVolume].EndMove -= Button_Touch;
		
		Buttons[BtnSoundOff].TouchDown -= Check_TouchDown;
		Buttons[BtnAlwaysRun].TouchDown -= Run_TouchDown;
        Buttons[BtnSubsOff].TouchDown -= SubsOff_TouchDown;
        Buttons[BtnHintsOff].TouchDown -= HintsOff_TouchDown;

        for (int i = 0; i < Buttons.Length; ++i)
        {
            Buttons[i].FocusOn -= Btn_FocusOn;
            Buttons[i].FocusOff -= Btn_FocusOff;
        }

        // A speech language change reloads both the speech and the messages; a subtitle change
        // reloads only the subtitles.
        if (speechLang != GameConfig.Language)
        {
            GameConfig.Language = speechLang;
            AdventureManager.Instance.ReloadSpeechLang();
            AdventureManager.Instance.ReloadMessages();
        }

        if (subsLang != GameConfig.SubtitlesLanguage)
        {
            GameConfig.SubtitlesLanguage = subsLang;
            AdventureManager.Instance.ReloadSubtitlesLang();
        }
    }

    private void Btn_FocusOn(ObserverCollider col)
    {
        CursorUI.Instance.Cursor = CursorType.Item;
    }

    private void Btn_FocusOff(ObserverCollider col)
    {
        CursorUI.Instance.Cursor = CursorType.Normal;
    }

    /// <summary>
    /// Derived from the target rather than the marker, so it reflects the touch point at once; a
    /// target of 10.95 gives 0.5.
    /// </summary>
    public float MusicVolume
    {
        get
        {
            return (targets[BtnMusicVolume] - progressStart) / progressLen;
        }
    }

    public float SpeechVolume
    {
        get
        {
            return (targets[BtnSpeechVolume] - progressStart) / progressLen;
        }
    }
	
	/// <summary>
	/// The touched slider is found by its collider. The touch point is taken into this transform's
	/// local space, and its x is clamped to the slider range, so a local x of 2 becomes 3.4, which
	/// is volume 0. The sound-off box then follows the sliders: it turns on when both sit at the
	/// start and off when either leaves it, with a click either way.
	/// </summary>
	private void Button_Touch(ObserverTouch touch)
	{
		int mydId = System.Array.IndexOf(Buttons, touch.TouchCollider);
		targets[mydId] = Mathf.Clamp( transform.InverseTransformPoint(touch.LastPos).x, progressStart, progressEnd);

		if (!soundOffCheck && Mathf.Approximately(targets[BtnSpeechVolume], progressStart) && Mathf.Approximately(targets[BtnMusicVolume], progressStart))
		{
			soundOffCheck = true;
			Elements[elemSoundOffCheck].renderer.enabled = true;
			SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.TasksSpeech.Tasks.snd_wybor_ikony_2);
		}
		else if (soundOffCheck)
		{
			if (!Mathf.Approximately(targets[BtnSpeechVolume], progressStart) || !Mathf.Approximately(targets[BtnMusicVolume], progressStart))
			{
				soundOffCheck = false;
				Elements[elemSoundOffCheck].renderer.enabled = false;
				SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.TasksSpeech.Tasks.snd_wybor_ikony_2);
			}
		}

		// Only the moved slider's volume is written; the speech preview plays only above zero.
		if (mydId == BtnSpeechVolume)
		{
			GameConfig.SpeechVolume = SpeechVolume;
			SoundSystem.Instance.SetVolume(SpeechVolume);
            if (SpeechVolume > 0)
                TestSpeechVolume();
		}
		else if (mydId == BtnMusicVolume)
		{
			GameConfig.MusicVolume = MusicVolume;
			SoundSystem.Instance.SetMusicVolume(MusicVolume);
		}
	}

    private void Button_TouchRight(ObserverTouch touch)
    {
    }

	/// <summary>
	/// While the previous preview is still playing no new one starts, so dragging does not stack
	/// clips. Random.Range with integers excludes the upper bound, so one of eight consecutive
	/// events is chosen.
	/// </summary>
	private void TestSpeechVolume()
	{
		if (lastTestEvent >= 0 && SoundSystem.Instance.IsPlaying(lastTestEvent))
			return;

        lastTestEvent = Random.Range(SoundSystemEvents.TasksSpeech.Tasks.kr_dod63a, SoundSystemEvents.TasksSpeech.Tasks.kr_dod63a + 8);

		SoundSystem.Instance.PlayEvent(lastTestEvent);
	}

	public void StopTestSpeechVolume()
	{
		if (lastTestEvent < 0)
			return;

		if (SoundSystem.Instance.IsPlaying(lastTestEvent))
			SoundSystem.Instance.StopEvent(lastTestEvent);
	}
	
	/// <summary>
	/// The new state comes from flipping the renderer. Checking remembers both slider targets and
	/// moves both to the start. Unchecking restores them, and a remembered position at the start is
	/// replaced by its default, so unchecking never restores silence.
	/// </summary>
	private void Check_TouchDown(ObserverTouch touch)
	{
		soundOffCheck = !Elements[elemSoundOffCheck].renderer.enabled;
		Elements[elemSoundOffCheck].renderer.enabled = soundOffCheck;

		if (soundOffCheck)
		{
			saveSpeech = targets[BtnSpeechVolume];
			saveMusic = targets[BtnMusicVolume];
			targets[BtnSpeechVolume] = targets[BtnMusicVolume] = progressStart;
		}
		else
		{
			if (Mathf.Approximately(saveMusic, progressStart))
                saveMusic = progressStart + 0.7f * progressLen;
			if (Mathf.Approximately(saveSpeech, progressStart))
                saveSpeech = progressStart + 0.9f * progressLen;
			targets[BtnSpeechVolume] = saveSpeech;
			targets[BtnMusicVolume] = saveMusic;
		}

		SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.TasksSpeech.Tasks.snd_wybor_ikony_2);

		GameConfig.SpeechVolume = SpeechVolume;
		GameConfig.MusicVolume = MusicVolume;
		SoundSystem.Instance.SetMusicVolume(MusicVolume);
		SoundSystem.Instance.SetVolume(SpeechVolume);
        if (SpeechVolume > 0)
           TestSpeechVolume();
    }

    /// <summary>
    /// Each of the three toggles below flips its flag, shows or hides its check element, writes
    /// GameConfig and clicks.
    /// </summary>
    private void Run_TouchDown(ObserverTouch touch)
    {
        alwaysRunCheck = !alwaysRunCheck;
        Elements[elemAlwaysRunCheck].renderer.enabled = alwaysRunCheck;
        GameConfig.AlwaysRun = alwaysRunCheck;
        SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.TasksSpeech.Tasks.snd_wybor_ikony_2);
    }

    private void SubsOff_TouchDown(ObserverTouch touch)
    {
        subsOffCheck = !subsOffCheck;
        Elements[elemSubsOffCheck].renderer.enabled = subsOffCheck;
        GameConfig.ShowSubtitles = subsOffCheck;
        SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.TasksSpeech.Tasks.snd_wybor_ikony_2);
    }

    private void HintsOff_TouchDown(ObserverTouch touch)
    {
        hintsOffCheck = !hintsOffCheck;
        Elements[elemHintsOffCheck].renderer.enabled = hintsOffCheck;
        GameConfig.HintOn = hintsOffCheck;
        SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.TasksSpeech.Tasks.snd_wybor_ikony_2);
    }
	
    public bool CanClose()
    {
        return true;
    }

	/// <summary>
	/// Only indices 0 and 1 are animated. Scale grows with speed: a velocity of 20 gives a scale of
	/// 1 + 20/40 = 1.5 on x and y.
	/// </summary>
	void Update()
	{
		for (int i = 0; i < 2; ++i)
		{
			Vector3 pos = this.Markers[i].localPosition;
			if (Mathf.Approximately(pos.x, this.targets[i]))
				continue;
			pos.x = Mathf.SmoothDamp(pos.x, targets[i], ref velocities[i], this.smoothTime, this.maxSpeed);
			Markers[i].localPosition = pos;
			pos = Markers[i].localScale;
			pos.x = 1f + Mathf.Abs(velocities[i])/40f;
			pos.y = pos.x;
			Markers[i].localScale = pos;
		}
	}

    public GameObject facebookCollider;
    /// <summary>
    /// Snapshot taken in Initialize; Detach writes these back to GameConfig and triggers reloads
    /// only when they differ from it.
    /// </summary>
    protected SystemLanguage speechLang, subsLang;
}
