/*
 * Runs a trash-sorting minigame scene with a help panel, a sliding main menu and a level loop.
 * StartScene registers the voice cutscenes, shows the help panel and waits for a click or touch to
 * close it, which then slides the main menu in. The Start button sizes carriages and tracks for
 * the current level. Other scripts report each caught or missed item through
 * IncreaseTrashCollectedNumber and DecreaseChancesNumber, and either call can end the level.
 * Opening or closing the menu sets a flag that SceneUpdate reads each frame to ramp Time.timeScale
 * toward 0 or 1. The State enum decides which buttons and reports take effect, and the reached
 * level is stored in AdventureManager.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class SortowniaScript : BaseAdventureScene {

	/// <summary>
	/// Set by InitializeThis from the object found in the scene; the static Instance property lets
	/// other scripts call the public report methods.
	/// </summary>
	private static SortowniaScript instance;
	/// <summary>
	/// True only once InitializeThis has found an instance; every setup and menu method returns
	/// early while it is false.
	/// </summary>
	private bool initialized;
	
	/// <summary>
	/// Starts at NotStarted, the enum default. StartGame moves it to Play; a win, a loss or a cheat
	/// moves it to End; Exit moves it to Quit. SwitchStateToNotStarded brings End back to
	/// NotStarted.
	/// </summary>
	private State state;
	
	private enum ButtonTouchPhase { TouchDown, TouchUp }
	
/// Help
	private HelpState helpState;
	
	private enum HelpState { Hidden, Shown }
	
	public GameObject help;
	public Animation2D[] helpAnn;

	/// <summary>
	/// Holds the last help sequence started, either the delayed scale-up in DisplayHelp or the
	/// scale-down in HideHelpCoroutine.
	/// </summary>
	private Animate.SequenceKeyFrame helpSeqKeyFrame;
	/// <summary>
	/// Not assigned here, so the scale-down uses the default Ease value.
	/// </summary>
	private Ease helpSeqInEase;
	/// <summary>
	/// Used twice: as the delay keyframe before the panel grows, and as the wait in
	/// HideHelpCoroutine before input is polled, so clicks are ignored until the growth starts.
	/// </summary>
	private float helpSeqOutDelayTime = 1f;
	private Ease helpSeqOutEase = Ease.EaseOutElastic;
	private float helpSeqOutDuration = 1.5f;
	private float helpSeqInDuration = 0.5f;

/// Fail times
	private int failCounter = 1;
	
/// Main menu
	private MainMenuState mainMenuState;
	
	private enum MainMenuState { Hidden, Shown }

	/// <summary>
	/// Values are array indices, so the mainMenuButtons array must be ordered Exit, Start, Cheat.
	/// </summary>
	private enum MainMenuButtons { Exit, Start, Cheat }
	
	public ObserverCollider[] mainMenuButtons;

	public ObserverCollider[] smallMenuButtons;
	
	public Transform mainMenu;
	
	private Ease mainMenuSeqOutEase = Ease.EaseOutExpo;
	private float mainMenuSeqOutDuration = 1f;
	private Ease mainMenuSeqInEase = Ease.EaseInCirc;
	private float mainMenuSeqInDuration = 1f;
	private Animate.SequenceKeyFrame mainMenuSeqKeyFrame;
	
	/// <summary>
	/// Indexed by MainMenuState: Hidden (0) is x = 30, off to the side, and Shown (1) is the local
	/// origin. Only the x values are animated.
	/// </summary>
	private Vector3[] mainMenuLPos = new Vector3[] { new Vector3(30, 0, 0), Vector3.zero };
	
/// Score
	public Animation2D score;
	
/// Chances
	public Animation2D[] chances;
	
	/// <summary>
	/// Total real seconds for revealing all chance icons; with three icons each one takes 1/3 s.
	/// </summary>
	private float highlightChancesTime = 1f;
	/// <summary>
	/// Reset to chances.Length in StartGame and reduced by one per miss; it also serves as the
	/// index of the icon to mark.
	/// </summary>
	public int chancesNumber;
	
/// Time scale
	private float startTime;
	private float elapsedTime;
	private float durationTime = 1f;
	private float timeScaleValue;
	private bool decreaseTimeScale;
	private bool increaseTimeScale;
	
/// Gameplay
	private int collectedTrashNumber = 0;
	/// <summary>
	/// Target catch count per level, indexed by level. Only levels 0 and 1 exist, which is why
	/// Start is blocked once level exceeds 1.
	/// </summary>
	private readonly int[] trashToCollectPerLevel = new int[] { 15, 15 };
	private int level = 0;
	private readonly int[] nrOfCarriagesPerLevel = new int[] { 3, 5 };
	private readonly int[] nrOfTracksPerLevel = new int[] { 3, 3 };
	private bool gamePlayedOnce;

/// Sounds
	public enum OneShotSounds { Click, Floor, Glass, Help, Iron, Menu, Paper, Vanish }
	
	private int randomSndListIndex;
	
	/// <summary>
	/// Speech event whose length the exit and end-of-level coroutines wait for; shared by both.
	/// </summary>
	private int sndEvent;
	
	public AudioSource bkgAudioSource;
	public AudioSource tracksAudioSource;
	public AudioSource oneShotAudioSource;
	public AudioClip[] oneShotSounds;

// Properties
	public static SortowniaScript Instance
	{
		get { return instance; }
	}

	/// <summary>
	/// Setting this clamps it at 0. Reaching 0 or below also reveals the Cheat menu button.
	/// StartScene sets it to 2, so the button shows after the second lost level.
	/// </summary>
	public int FailCounter
	{
		get { return failCounter; }
		set 
		{ 
			failCounter = value;
			
			if(failCounter <= 0)
			{
				// Activates the button only if it is still inactive, so repeated losses at 0 do
				// nothing more.
				if(mainMenuButtons[(int)MainMenuButtons.Cheat].gameObject.active == false)
				{
					mainMenuButtons[(int)MainMenuButtons.Cheat].gameObject.SetActiveRecursively(true);
				}
				
				failCounter = 0;
			}
		}
	}
	
	/// <summary>
	/// Looks the scene object up rather than using this, and sets initialized only when one is
	/// found; later calls return at once.
	/// </summary>
	private void InitializeThis()
	{
		if(initialized == true) return;
		
		instance = FindObjectOfType(typeof(SortowniaScript)) as SortowniaScript;
		
		if(instance != null)
		{
			initialized = true;
		}	
	}

	public override void FootstepsDisplacement()
	{
	}
	
	/// <summary>
	/// Order matters here. InitializeThis must come before InitSounds and the SetXxxStartupValues
	/// methods because they all return while initialized is false. DisplayHelp runs after the help
	/// startup values have scaled the panel to zero.
	/// </summary>
	public override void StartScene()
	{
		base.StartScene();
		
		SubtitlesManager.Instance.LoadSubtitlesFromSound(null);
		
		// Overrides the field's default of 1 each time the scene starts.
		failCounter = 2;
		
		InitializeThis();

		InitSounds();
		PlayEntrySound();

		SetMainMenuStartupValues();
		InitMainMenuButtons();
		InitSmallMenuButtons();
		
		SetHelpStartupValues();
		
		SetChancesStartupValues();
		
		DisplayHelp();
		
		// The Cheat button starts hidden and is revealed again only by the FailCounter setter.
		mainMenuButtons[(int)MainMenuButtons.Cheat].gameObject.SetActiveRecursively(false);
		
		CursorUI.Instance.Cursor = CursorType.Item;
		CursorUI.Instance.Cursor = CursorType.Normal;
	}
	
	public State GetGameState
	{
		get { return state; }
	}

	/// <summary>
	/// Picks orthographic size 17 when the camera aspect is about 1.25 (a 5:4 screen) and 16 for
	/// any other aspect.
	/// </summary>
	private void ChangeCameraFOV()
	{
		if(Mathf.Approximately(Camera.main.aspect, 1.25f) == true)
		{
			Camera.main.orthographicSize = 17f;
		}
		else
		{
			Camera.main.orthographicSize = 16f;
		}
	}
	
	/// <summary>
	/// Collapses the panel to zero x and y scale so the scale-up in DisplayHelp starts from
	/// nothing.
	/// </summary>
	private void SetHelpStartupValues()
	{
		if(initialized == false) return;
		if(state != State.NotStarted) return;
		
		help.transform.localScale = new Vector3(0, 0, 1);
		help.SetActiveRecursively(false);
	}
	
	/// <summary>
	/// Runs only once per hidden period and only before a game starts. It resets every help
	/// animation to frame 0. It then starts a sequence that waits helpSeqOutDelayTime, scales the
	/// panel to 1 on both axes, and calls HelpSequenceFinished with Shown. The coroutine that
	/// closes the panel is started at the same time.
	/// </summary>
	private void DisplayHelp()
	{
		if(initialized == false) return;
		if(state != State.NotStarted) return;
		if(helpState != HelpState.Hidden) return;
		
		helpState = HelpState.Shown;
		help.SetActiveRecursively(true);
		
		for(int i = 0; i < helpAnn.Length; ++i)
		{
			helpAnn[i].SetFrame(0);
		}
		
		helpSeqKeyFrame = new Animate.SequenceKeyFrame(0,
				new Animate.DelayKeyframe(1, helpSeqOutDelayTime),
				new Animate.SimultaneousKeyFrame(2,
					new Animate.ScaleToLocalX(3, help.transform, 1, helpSeqOutDuration, helpSeqOutEase),
					new Animate.ScaleToLocalY(4, help.transform, 1, helpSeqOutDuration, helpSeqOutEase)
				),
				new Animate.InvokeDelagate(5, HelpSequenceFinished, HelpState.Shown)
			);
		Animate.Instance.StartKeyFrame(helpSeqKeyFrame);

		StartCoroutine(HideHelpCoroutine());
	}
	
	/// <summary>
	/// After the same delay as the scale-up, plays the help sound and then polls once per frame.
	/// Any held mouse button or any touch stops the animations, hides the fourth help animation and
	/// scales the panel to zero. Scaling down ends in HelpSequenceFinished with Hidden. The loop
	/// ends without action if helpState changes elsewhere.
	/// </summary>
	private IEnumerator HideHelpCoroutine()
	{
		yield return new WaitForSeconds(helpSeqOutDelayTime);
		
		oneShotAudioSource.PlayOneShot(oneShotSounds[(int)OneShotSounds.Help]);
		
		while(helpState == HelpState.Shown)
		{
			if(Input.GetMouseButton(0) == true || Input.touchCount > 0)
			{
				for(int i = 0; i < helpAnn.Length; ++i)
				{
					helpAnn[i].Stop();
				}
				
				// Indexes element 3 directly, so helpAnn needs at least four entries.
				helpAnn[3].gameObject.SetActiveRecursively(false);
				
				helpSeqKeyFrame = new Animate.SequenceKeyFrame(0,
						new Animate.SimultaneousKeyFrame(1,
							new Animate.ScaleToLocalX(2, help.transform, 0, helpSeqInDuration, helpSeqInEase),
							new Animate.ScaleToLocalY(3, help.transform, 0, helpSeqInDuration, helpSeqInEase)
						),
						new Animate.InvokeDelagate(4, HelpSequenceFinished, HelpState.Hidden)
					);
				Animate.Instance.StartKeyFrame(helpSeqKeyFrame);
				
				yield break;
			}
			
			yield return 0;
		}
	}
	
	/// <summary>
	/// Callback for both help sequences; the param carries the target state. Hidden deactivates the
	/// panel and opens the main menu, which chains help into menu. Shown starts the animations once
	/// the panel has reached full size.
	/// </summary>
	private void HelpSequenceFinished(int id, object param)
	{
		switch((HelpState)param)
		{
			case HelpState.Hidden:
				help.SetActiveRecursively(false);
				helpState = HelpState.Hidden;
				DisplayMianMenu();
			break;
			
			case HelpState.Shown:
				for(int i = 0; i < helpAnn.Length; ++i)
				{
					helpAnn[i].Play();
				}
			break;
		}
	}
	
	/// <summary>
	/// Places the menu at its hidden x and loads the saved level, so a return visit resumes at the
	/// reached level.
	/// </summary>
	private void SetMainMenuStartupValues()
	{
		if(initialized == false) return;
		if(state != State.NotStarted) return;
		
		mainMenu.localPosition = mainMenuLPos[(int)MainMenuState.Hidden];
		
		level = AdventureManager.Instance.SortowniaLevel;
	}
	/// <summary>
	/// Subscribes one shared handler pair; each handler finds the pressed button by comparing
	/// colliders.
	/// </summary>
	private void InitMainMenuButtons()
	{
		for(int i = 0; i < mainMenuButtons.Length; ++i)
		{
			mainMenuButtons[i].TouchDown += MainMenuButton_TouchDown;
			mainMenuButtons[i].TouchUp += MainMenuButton_TouchUp;
		}
	}	
	
	private void MainMenuButton_TouchDown(ObserverTouch touch)
	{
		for(int i = 0; i < mainMenuButtons.Length; ++i)
		{
			if(touch.TouchCollider == mainMenuButtons[i])
			{
				// The array index is cast to the enum, so this depends on the array order matching
				// MainMenuButtons.
				MainMenuButton_Action(ButtonTouchPhase.TouchDown, (MainMenuButtons)i);
				break;
			}
		}
	}
	
	private void MainMenuButton_TouchUp(ObserverTouch touch)
	{
		for(int i = 0; i < mainMenuButtons.Length; ++i)
		{
			if(touch.TouchCollider == mainMenuButtons[i])
			{
				MainMenuButton_Action(ButtonTouchPhase.TouchUp, (MainMenuButtons)i);
				break;
			}
		}
	}
	
	// Główne menu
	private void MainMenuButton_Action(ButtonTouchPhase phase, MainMenuButtons button)
	{
		// The button must carry an Animation2D, where frame 1 is the pressed look and frame 0 the
		// released look.
		Animation2D b = mainMenuButtons[(int)button].gameObject.GetComponent(typeof(Animation2D)) as Animation2D;
		
		// The click sound plays on both touch down and touch up.
		oneShotAudioSource.PlayOneShot(oneShotSounds[(int)OneShotSounds.Click]);
		
		switch(phase)
		{
			case ButtonTouchPhase.TouchDown:
				b.SetFrame(1);
			break;
			
			case ButtonTouchPhase.TouchUp:
				b.SetFrame(0);
				
				// Actions fire only on release.
				switch(button)
				{
					case MainMenuButtons.Exit:
						if(state == State.Quit) return;
						
						HideMainMenu();

						StartCoroutine(PlayExitButtonSoundCoroutine());
					break;
					
					case MainMenuButtons.Start:
						// Start is refused while a finished level has not yet been reset to
						// NotStarted, and after level 1 is cleared. StartGame itself also requires
						// NotStarted.
						if(state == State.End) return;
						
						if(level > 1) return;
						
						HideMainMenu();
						
						StartGame();
						
						StartCoroutine(PlayStartButtonSoundCoroutine());
					break;
					
					// Ends the game at level 2 like the Exit path does: it sets the level, hides
					// the menu and leaves the scene through the exit coroutine.
					case MainMenuButtons.Cheat:
						if(state == State.Quit) return;
					  
						Cheat();

						HideMainMenu();

    					StartCoroutine(PlayExitButtonSoundCoroutine());
					break;
				}
			break;
		}
	}
	
	/// <summary>
	/// Hides the Start button whenever level exceeds 1, even if the menu is already open. It then
	/// returns if the menu is shown. Otherwise it shows the level on the score sprite, slides the
	/// menu in and begins ramping timeScale down to 0. It also pauses track audio during play.
	/// </summary>
	public void DisplayMianMenu()
	{
		if(initialized == false) return;
		
		if(level > 1)
		{
			mainMenuButtons[(int)MainMenuButtons.Start].gameObject.SetActiveRecursively(false);
		}
		
		if(mainMenuState != MainMenuState.Hidden) return;
		
		mainMenuState = MainMenuState.Shown;

		score.SetFrame(level);

		mainMenuSeqKeyFrame = new Animate.SequenceKeyFrame(-10,
				new Animate.NPMoveToLocalX(-11, mainMenu, mainMenuLPos[(int)MainMenuState.Shown].x, mainMenuSeqOutDuration, mainMenuSeqOutEase),
				new Animate.InvokeDelagate(-12, MainMenuDisplayed, null)
			);
		Animate.Instance.StartKeyFrame(mainMenuSeqKeyFrame);
		
		// Clears the opposite ramp first so both flags are never set at once. The ramp restarts
		// from the current timeScale, so a half-finished ramp continues smoothly.
		increaseTimeScale = false;

		timeScaleValue = Time.timeScale;
		startTime = Time.realtimeSinceStartup;
		decreaseTimeScale = true;
		
		oneShotAudioSource.PlayOneShot(oneShotSounds[(int)OneShotSounds.Menu]);
		
		if(state == State.Play)
		{
			tracksAudioSource.Pause();
		}
	}
	
	/// <summary>
	/// Runs when the slide-in finishes; tracks are stopped only when no game is in progress, while
	/// during play the timeScale ramp freezes them instead.
	/// </summary>
	private void MainMenuDisplayed(int id, object param)
	{
		if(state != State.Play) TracksScript.Instance.StopTracks();
	}
	
	/// <summary>
	/// Mirror of DisplayMianMenu: it slides the menu back to x = 30, ramps timeScale from its
	/// current value up to 1, and resumes track audio if a game is running.
	/// </summary>
	private void HideMainMenu()
	{
		if(initialized == false) return;
		if(mainMenuState != MainMenuState.Shown) return;
		
		mainMenuState = MainMenuState.Hidden;
		
		mainMenuSeqKeyFrame = new Animate.SequenceKeyFrame(-10,
				new Animate.NPMoveToLocalX(-11, mainMenu, mainMenuLPos[(int)MainMenuState.Hidden].x, mainMenuSeqInDuration, mainMenuSeqInEase)
			);
		Animate.Instance.StartKeyFrame(mainMenuSeqKeyFrame);
		
		decreaseTimeScale = false;
		
		timeScaleValue = Time.timeScale;
		startTime = Time.realtimeSinceStartup;
		increaseTimeScale = true;
		
		oneShotAudioSource.PlayOneShot(oneShotSounds[(int)OneShotSounds.Menu]);
		
		if(state == State.Play)
		{
			tracksAudioSource.Play();
		}
	}
/// Koniec: Główne menu

	private void InitSmallMenuButtons()
	{
		// The small menu holds one button, which toggles the main menu.
		for(int i = 0; i < smallMenuButtons.Length; ++i)
		{
			smallMenuButtons[i].TouchDown += SmallMenuButton_TouchDown;
			smallMenuButtons[i].TouchUp += SmallMenuButton_TouchUp;
		}
	}
	
	private void SmallMenuButton_TouchDown(ObserverTouch touch)
	{
		for(int i = 0; i < smallMenuButtons.Length; ++i)
		{
			if(touch.TouchCollider == smallMenuButtons[i])
			{
				SmallMenuButton_Action(ButtonTouchPhase.TouchDown, (SmallMenuButtons)i);
				break;
			}
		}
	}
	
	private void SmallMenuButton_TouchUp(ObserverTouch touch)
	{
		for(int i = 0; i < smallMenuButtons.Length; ++i)
		{
			if(touch.TouchCollider == smallMenuButtons[i])
			{
				SmallMenuButton_Action(ButtonTouchPhase.TouchUp, (SmallMenuButtons)i);
				break;
			}
		}
	}
	
	private enum SmallMenuButtons { MainMenu }
	
	// Okno z ikonkami
	private void SmallMenuButton_Action(ButtonTouchPhase phase, SmallMenuButtons button)
	{
		// Ignored while the help panel is shown, so the menu cannot open over it.
		if(helpState != HelpState.Hidden) return;
		
		Animation2D b = smallMenuButtons[(int)button].gameObject.GetComponent(typeof(Animation2D)) as Animation2D;
		
		oneShotAudioSource.PlayOneShot(oneShotSounds[(int)OneShotSounds.Click]);
		
		switch(phase)
		{
			case ButtonTouchPhase.TouchDown:
				if(state == State.Quit) return;
				
				b.SetFrame(1);
			break;
			
			case ButtonTouchPhase.TouchUp:
				if(state == State.Quit) return;
				
				b.SetFrame(0);
				
				// Chooses by current menu state, so one button both opens and closes the menu.
				switch(mainMenuState)
				{
					case MainMenuState.Hidden:
						DisplayMianMenu();
					break;
					
					case MainMenuState.Shown:
						HideMainMenu();
					break;
				}
			break;
		}
	}
/// Koniec: Okno z ikonkami
	
	private void SetChancesStartupValues()
	{
		if(initialized == false) return;
		if(state != State.NotStarted) return;
		
		for(int i = 0; i < chances.Length; ++i)
		{
			chances[i].renderer.enabled = false;
			chances[i].SetFrame(1);
		}
	}
	
	/// <summary>
	/// Shows each icon in order. For each icon still on frame 1 it switches to frame 0 and waits
	/// highlightChancesTime / chances.Length real seconds. Icons already on frame 0 are revealed
	/// with no wait. Real time is used because timeScale may still be ramping.
	/// </summary>
	private IEnumerator HighlightChances()
	{
		// StartGame starts this coroutine before setting state to Play. The code up to the first
		// yield runs at once, so this check sees NotStarted.
		if(state != State.NotStarted) yield break;
		
		float highlightStartTime = 0f;
		float highlightElapsedTime = 0f;
		
		for(int i = 0; i < chances.Length; ++i)
		{
			chances[i].renderer.enabled = true;
			
			if(chances[i].CurrentFrame == 1)
			{
				chances[i].SetFrame(0);
				
				highlightStartTime = Time.realtimeSinceStartup;
				
				while(highlightElapsedTime <= (highlightChancesTime / chances.Length))
				{
					highlightElapsedTime = Time.realtimeSinceStartup - highlightStartTime;
					yield return 0;
				}
			}
			
			highlightElapsedTime = 0;
		}
	}

	/// <summary>
	/// Ignored outside Play. With three icons, the misses take chancesNumber from 3 to 2, 1 and 0,
	/// marking icons 2, 1 and 0. At 0 the level ends as a loss: FailCounter drops, the end sound
	/// runs, and carriages and leftover trash are cleared.
	/// </summary>
	public void DecreaseChancesNumber()
	{
		if(state != State.Play) return;
		
		chancesNumber--;
		
		if(gamePlayedOnce == false)
		{
			gamePlayedOnce = true;
		}
		
		// Uses the already decremented count as the index, so a miss after 0 would go below the
		// array; the End state set at 0 stops further calls.
		chances[chancesNumber].SetFrame(1);
		
		if(chancesNumber == 0)
		{
			state = State.End;
			
			FailCounter--;
			
			StartCoroutine(PlayEndLevelSoundCoroutine(false));
			
			CarriageScript.Instance.StopCarriages();
			
			TracksScript.Instance.DissipateLeftTrash();
		}
	}
	
	/// <summary>
	/// Requires NotStarted. It resets the catch count and chances, then sizes carriages and tracks
	/// from the per-level arrays. The level must be 0 or 1 here, which the Start button's level
	/// check provides.
	/// </summary>
	private void StartGame()
	{
		if(initialized == false) return;
		if(state != State.NotStarted) return;
		
		collectedTrashNumber = 0;
		
		chancesNumber = chances.Length;
		
		// Uwstawienie wagonków i torów
		CarriageScript.Instance.SetCarriages(nrOfCarriagesPerLevel[level]);
		TracksScript.Instance.SetTracks(nrOfTracksPerLevel[level]);

		StartCoroutine(HighlightChances());
		
		state = State.Play;
	}

	/// <summary>
	/// Ignored outside Play. At level 0 the 15th catch ends the level: level becomes 1 and is saved
	/// to AdventureManager. At level 1 the 15th catch makes level 2, after which DisplayMianMenu
	/// hides Start for good.
	/// </summary>
	public void IncreaseTrashCollectedNumber()
	{
		if(state != State.Play) return;
		
		collectedTrashNumber++;
		
		if(gamePlayedOnce == false)
		{
			gamePlayedOnce = true;
		}

		if(collectedTrashNumber == trashToCollectPerLevel[level])
		{
			state = State.End;
			
			StartCoroutine(PlayEndLevelSoundCoroutine(true));
			
			level++;
			
			AdventureManager.Instance.SortowniaLevel = level;
			
			CarriageScript.Instance.StopCarriages();
			
			TracksScript.Instance.DissipateLeftTrash();
		}
	}

	/// <summary>
	/// Public reset used between levels; it does nothing unless a level has ended, and nothing once
	/// both levels are cleared.
	/// </summary>
	public void SwitchStateToNotStarded()
	{
		if(state != State.End) return;
		
		if(level > 1) return;
		
		state = State.NotStarted;
	}
	
	/// <summary>
	/// Lerps timeScale from the captured start value to 0 over durationTime real seconds. Real time
	/// is used because scaled time slows as the ramp runs. Example: starting at 1, after 0.5 s the
	/// scale is 0.5. Mathf.Lerp clamps its t, so once past 1 s this call sets exactly 0 and clears
	/// the flag.
	/// </summary>
	private void DecreaseTimeScale()
	{
		if(decreaseTimeScale == true)
		{
			elapsedTime = Time.realtimeSinceStartup - startTime;
			
			if(elapsedTime > durationTime)
			{
				decreaseTimeScale = false;
			}
			
			Time.timeScale = Mathf.Lerp(timeScaleValue, 0, elapsedTime / durationTime);
		}
	}
	
	/// <summary>
	/// Same ramp toward 1. Example: starting from 0.2, after 0.5 s the scale is 0.6, and it reaches
	/// exactly 1 after 1 s.
	/// </summary>
	private void IncreaseTimeScale()
	{
		if(increaseTimeScale == true)
		{
			elapsedTime = Time.realtimeSinceStartup - startTime;
			
			if(elapsedTime > durationTime)
			{
				increaseTimeScale = false;
			}
			
			Time.timeScale = Mathf.Lerp(timeScaleValue, 1, elapsedTime / durationTime);
		}
	}

    /// <summary>
    /// Returns while initialized is false. Otherwise it initializes the sound system, registers
    /// every voice cutscene under its SortowniaConsts id, and sets all three audio sources to the
    /// music volume.
    /// </summary>
    private void InitSounds()
    {
		if(initialized == false) return;
		
        SoundSystem.Instance.Initialize();
		
        CutsceneScript.AddCutscenes(
			CreateEntrySoundCutscene(SortowniaConsts.Cutscenes.entry),
			CreateStartSoundCutscene(SortowniaConsts.Cutscenes.start),
			CreateSukcesSoundCutscene(SortowniaConsts.Cutscenes.sukces),
			CreatePorazkaSoundCutscene(SortowniaConsts.Cutscenes.porazka),
			CreateJeszczeRazSoundCutscene(SortowniaConsts.Cutscenes.jeszczeRaz),
			CreatePytanieSoundCutscene(SortowniaConsts.Cutscenes.pytanie),
			CreateWyjscieSoundCutscene(SortowniaConsts.Cutscenes.wyjscie),
			CreatePaperSoundCutscene(SortowniaConsts.Cutscenes.paper),
			CreateGlassSoundCutscene(SortowniaConsts.Cutscenes.glass),
			CreateIronSoundCutscene(SortowniaConsts.Cutscenes.iron),
			CreateOrganicSoundCutscene(SortowniaConsts.Cutscenes.organic),
			CreatePlasticSoundCutscene(SortowniaConsts.Cutscenes.plastic),
			CreateCatchedSoundCutscene(SortowniaConsts.Cutscenes.Catched),
			CreateWrongTrashSoundCutscene(SortowniaConsts.Cutscenes.WrongTrash),
			CreateDropedTrashSoundCutscene(SortowniaConsts.Cutscenes.DropedTrash),
			CreateWrongDropedTrashSoundCutscene(SortowniaConsts.Cutscenes.WrongDropedTrash)
		);

		oneShotAudioSource.volume = bkgAudioSource.volume = tracksAudioSource.volume = GameConfig.MusicVolume;
    }
	
    /// <summary>
    /// Each builder returns the same three-part cutscene. First comes a command group with SetBreak
    /// and fast forward on. Next is a group flagged RandomSubCutscenes that holds blocking speech
    /// events. Last is a FastForwardMarker group that turns fast forward off. This one uses events
    /// kr_sr033 to kr_sr036.
    /// </summary>
    private RootCutscene CreateWrongDropedTrashSoundCutscene(int id)
    {
		return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new BaseGroupCutscene(1, CutsceneFlags.RandomSubCutscenes,
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr033, CutsceneFlags.Blocker),
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr034, CutsceneFlags.Blocker),
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr035, CutsceneFlags.Blocker),
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr036, CutsceneFlags.Blocker)
			),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
	}
	
    /// <summary>
    /// Same layout with events kr_sr029 to kr_sr032.
    /// </summary>
    private RootCutscene CreateDropedTrashSoundCutscene(int id)
    {
		return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new BaseGroupCutscene(1, CutsceneFlags.RandomSubCutscenes,
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr029, CutsceneFlags.Blocker),
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr030, CutsceneFlags.Blocker),
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr031, CutsceneFlags.Blocker),
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr032, CutsceneFlags.Blocker)
			),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
	}
	
    /// <summary>
    /// Uses the same four events, kr_sr033 to kr_sr036, as the WrongDropedTrash cutscene.
    /// </summary>
    private RootCutscene CreateWrongTrashSoundCutscene(int id)
    {
		return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new BaseGroupCutscene(1, CutsceneFlags.RandomSubCutscenes,
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr033, CutsceneFlags.Blocker),
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr034, CutsceneFlags.Blocker),
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr035, CutsceneFlags.Blocker),
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr036, CutsceneFlags.Blocker)
			),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
	}
	
	/// <summary>
	/// Same layout with five events, kr_sr024 to kr_sr028.
	/// </summary>
	private RootCutscene CreateCatchedSoundCutscene(int id)
	{
		return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new BaseGroupCutscene(1, CutsceneFlags.RandomSubCutscenes,
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr024, CutsceneFlags.Blocker),
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr025, CutsceneFlags.Blocker),
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr026, CutsceneFlags.Blocker),
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr027, CutsceneFlags.Blocker),
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr028, CutsceneFlags.Blocker)
			),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
	}
	
	/// <summary>
	/// Same layout with events kr_sr004 to kr_sr007.
	/// </summary>
	private RootCutscene CreatePaperSoundCutscene(int id)
    {
		return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new BaseGroupCutscene(1, CutsceneFlags.RandomSubCutscenes,
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr004, CutsceneFlags.Blocker),
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr005, CutsceneFlags.Blocker),
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr006, CutsceneFlags.Blocker),
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr007, CutsceneFlags.Blocker)
			),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
    }
	
    /// <summary>
    /// Same layout with events kr_sr008 to kr_sr011.
    /// </summary>
    private RootCutscene CreateGlassSoundCutscene(int id)
    {
		return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new BaseGroupCutscene(1, CutsceneFlags.RandomSubCutscenes,
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr008, CutsceneFlags.Blocker),
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr009, CutsceneFlags.Blocker),
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr010, CutsceneFlags.Blocker),
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr011, CutsceneFlags.Blocker)
			),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
	}
	
    /// <summary>
    /// Same layout with events kr_sr012 to kr_sr015.
    /// </summary>
    private RootCutscene CreateIronSoundCutscene(int id)
    {
		return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new BaseGroupCutscene(1, CutsceneFlags.RandomSubCutscenes,
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr012, CutsceneFlags.Blocker),
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr013, CutsceneFlags.Blocker),
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr014, CutsceneFlags.Blocker),
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr015, CutsceneFlags.Blocker)
			),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
	}
	
	/// <summary>
	/// Same layout with events kr_sr016 to kr_sr019.
	/// </summary>
	private RootCutscene CreateOrganicSoundCutscene(int id)
    {
		return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new BaseGroupCutscene(1, CutsceneFlags.RandomSubCutscenes,
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr016, CutsceneFlags.Blocker),
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr017, CutsceneFlags.Blocker),
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr018, CutsceneFlags.Blocker),
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr019, CutsceneFlags.Blocker)
			),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
	}
	
    /// <summary>
    /// Same layout with events kr_sr020 to kr_sr023.
    /// </summary>
    private RootCutscene CreatePlasticSoundCutscene(int id)
    {
		return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new BaseGroupCutscene(1, CutsceneFlags.RandomSubCutscenes,
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr020, CutsceneFlags.Blocker),
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr021, CutsceneFlags.Blocker),
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr022, CutsceneFlags.Blocker),
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr023, CutsceneFlags.Blocker)
			),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
	}
	
    /// <summary>
    /// Played once by PlayEntrySound at scene start; it holds three events, na_sr001, na_sr002 and
    /// kr_sr003.
    /// </summary>
    private RootCutscene CreateEntrySoundCutscene(int id)
    {
		return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new BaseGroupCutscene(1, CutsceneFlags.RandomSubCutscenes,
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.na_sr001, CutsceneFlags.Blocker),
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.na_sr002, CutsceneFlags.Blocker),
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr003, CutsceneFlags.Blocker)
			),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
    }
	
	/// <summary>
	/// Single-event builders flag the middle group Blocker instead of RandomSubCutscenes. This one
	/// holds kr_sr053, whose length PlayStartButtonSoundCoroutine waits for.
	/// </summary>
	private RootCutscene CreateJeszczeRazSoundCutscene(int id)
	{
		return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new BaseGroupCutscene(1, CutsceneFlags.Blocker,
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr053, CutsceneFlags.Blocker)
			),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
    }
	
	/// <summary>
	/// Holds kr_sr044, whose length PlayEndLevelSoundCoroutine waits for before the result line.
	/// </summary>
	private RootCutscene CreatePytanieSoundCutscene(int id)
	{
		return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new BaseGroupCutscene(1, CutsceneFlags.Blocker,
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr044, CutsceneFlags.Blocker)
			),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
	}
	
    /// <summary>
    /// Three-event random layout, kr_sr041 to kr_sr043.
    /// </summary>
    private RootCutscene CreateStartSoundCutscene(int id)
    {
		return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new BaseGroupCutscene(1, CutsceneFlags.RandomSubCutscenes,
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr041, CutsceneFlags.Blocker),
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr042, CutsceneFlags.Blocker),
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr043, CutsceneFlags.Blocker)
			),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
    }
	
	/// <summary>
	/// Two-event random layout, kr_sr046 and kr_sr047.
	/// </summary>
	private RootCutscene CreatePorazkaSoundCutscene(int id)
	{
		return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new BaseGroupCutscene(1, CutsceneFlags.RandomSubCutscenes,
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr046, CutsceneFlags.Blocker),
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr047, CutsceneFlags.Blocker)
			),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
	}
	
	/// <summary>
	/// Three-event random layout, kr_sr048 to kr_sr050.
	/// </summary>
	private RootCutscene CreateSukcesSoundCutscene(int id)
	{
		return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new BaseGroupCutscene(1, CutsceneFlags.RandomSubCutscenes,
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr048, CutsceneFlags.Blocker),
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr049, CutsceneFlags.Blocker),
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr050, CutsceneFlags.Blocker)
			),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
	}
	
	/// <summary>
	/// Holds kr_sr054, whose length PlayExitButtonSoundCoroutine waits for before leaving the
	/// scene.
	/// </summary>
	private RootCutscene CreateWyjscieSoundCutscene(int id)
	{
		return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new BaseGroupCutscene(1, CutsceneFlags.Blocker,
				new SoundEventCutscene(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr054, CutsceneFlags.Blocker)
			),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
	}
	
	private void PlayEntrySound()
	{
		CutsceneScript.PlayCutsceneOnce(SortowniaConsts.Cutscenes.entry);
	}
	
	/// <summary>
	/// Skipped whenever any sound is playing, so it never talks over other speech.
	/// </summary>
	private void PlayStartSound()
	{
		if(SoundSystem.Instance.AnyIsPlaying == true) return;
		
		CutsceneScript.PlayCutsceneOnce(SortowniaConsts.Cutscenes.start);
	}
	
	// Nacisnięty przycisk "Graj"
	private IEnumerator PlayStartButtonSoundCoroutine()
	{
		// After any catch or miss has happened, it cuts the current cutscene, plays jeszczeRaz and
		// waits its event's length before trying the start line. On the first game the start line
		// is tried at once.
		if(gamePlayedOnce == true)
		{
			CutsceneScript.StopCutscene();
			CutsceneScript.PlayCutsceneOnce(SortowniaConsts.Cutscenes.jeszczeRaz);
			yield return new WaitForSeconds(SoundSystem.Instance.FindEvent(SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr053).Length);
		}
		
		PlayStartSound();
	}
	
	// Wyjście
	private IEnumerator PlayExitButtonSoundCoroutine()
	{
		// Setting Quit first makes the Exit and Cheat buttons and the small menu ignore further
		// presses while this runs.
		state = State.Quit;
		
		CarriageScript.Instance.StopCarriages();
		
		TracksScript.Instance.StopTracks();
		
		TracksScript.Instance.DissipateLeftTrash();
		
		// The exit line plays only when nothing else is speaking; otherwise the scene is left
		// right away.
		if(SoundSystem.Instance.AnyIsPlaying == false)
		{
			sndEvent = SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr054;
			CutsceneScript.PlayCutsceneOnce(SortowniaConsts.Cutscenes.wyjscie);
			yield return new WaitForSeconds(SoundSystem.Instance.FindEvent(sndEvent).Length);
		}
		
		// Restores normal speed before switching location, since the menu ramp may not have
		// finished.
		Time.timeScale = 1f;
		
		ManagerScript.SetLocation(Location.Wysypisko);
	}
	
	// Sukces lub porażka
	private IEnumerator PlayEndLevelSoundCoroutine(bool success)
	{
		// Named constant used as case labels; !sukces is the false case.
		const bool sukces = true;
		
		if(SoundSystem.Instance.AnyIsPlaying == true) yield break;
		
		sndEvent = SoundSystemEvents.SortowniaSpeech.Sortownia.kr_sr044;
		CutsceneScript.PlayCutsceneOnce(SortowniaConsts.Cutscenes.pytanie);

		float endLevelStartSndTime = 0f;
		float endLevelElapsedSndTime = 0f;
		float endLevelSndLength = SoundSystem.Instance.FindEvent(sndEvent).Length;
			
		endLevelStartSndTime = Time.realtimeSinceStartup;

		while(endLevelElapsedSndTime <= endLevelSndLength)
		{
			endLevelElapsedSndTime = Time.realtimeSinceStartup - endLevelStartSndTime;
			yield return 0;
		}
		
		switch(success)
		{
			case !sukces:
				PlayFailLevelSound();
			break;
			
			case sukces:
				PlaySuccessLevelSound();
			break;
		}
	}
	
	private void PlaySuccessLevelSound()
	{
		CutsceneScript.PlayCutsceneOnce(SortowniaConsts.Cutscenes.sukces);
	}
	
	private void PlayFailLevelSound()
	{
		CutsceneScript.PlayCutsceneOnce(SortowniaConsts.Cutscenes.porazka);
	}

// Cheats
	private void Cheat10()
	{
		if(level > 0) return;
		
		level = 1;
		AdventureManager.Instance.SortowniaLevel = 1;
		state = State.End;
		gamePlayedOnce = true;
		score.SetFrame(level);
		
		CarriageScript.Instance.StopCarriages();
		
		TracksScript.Instance.DissipateLeftTrash();
	}
	
	/// <summary>
	/// Marks both levels as cleared from level 0 or 1, and hides Start as DisplayMianMenu would.
	/// </summary>
	private void Cheat20()
	{
		if(level > 1) return;
		
		level = 2;
		AdventureManager.Instance.SortowniaLevel = 2;
		state = State.End;
		gamePlayedOnce = true;
		score.SetFrame(level);
		mainMenuButtons[(int)MainMenuButtons.Start].gameObject.SetActiveRecursively(false);
		
		CarriageScript.Instance.StopCarriages();
		
		TracksScript.Instance.DissipateLeftTrash();
	}
/// Koniec: Cheats

    private void Cheat()
    {
        level = 2;
        AdventureManager.Instance.SortowniaLevel = 2;
        state = State.End;
        gamePlayedOnce = true;
        score.SetFrame(level);
        mainMenuButtons[(int)MainMenuButtons.Start].gameObject.SetActiveRecursively(false);
		
		CarriageScript.Instance.StopCarriages();
		
		TracksScript.Instance.DissipateLeftTrash();
    }

	/// <summary>
	/// Adds the current episode label and the two cheat buttons to the base cheat GUI row.
	/// </summary>
	public override void OnCheatsGUI()
	{
		base.OnCheatsGUI();
		
		GUILayout.BeginHorizontal();
		GUILayout.Label("Current: " + ManagerScript.CurrentEpisode.ToString());
		
		if(GUILayout.Button("10 dogeiros")) Cheat10();
		if(GUILayout.Button("20 dogeiros")) Cheat20();
		
		GUILayout.EndHorizontal();
	}
	
	/// <summary>
	/// GetKey is true on every frame a key is held. The level checks in Cheat10 and Cheat20 make
	/// the repeats do nothing after the first.
	/// </summary>
	private void Cheats()
	{
		if(Input.GetKey(KeyCode.Alpha1) == true) Cheat10();
		if(Input.GetKey(KeyCode.Alpha2) == true) Cheat20();
	}
	
	/// <summary>
	/// Called each frame. At most one ramp flag is set, so only one of the two ramps changes
	/// timeScale. Cheat keys are polled only for developers.
	/// </summary>
	public override void SceneUpdate()
	{
		DecreaseTimeScale();
		IncreaseTimeScale();
		
		if(AdventureManager.IsDeveloper == true) Cheats();
	}
	
	/// <summary>
	/// Values are stored in the state field and returned by GetGameState for other scripts.
	/// </summary>
	public enum State { NotStarted, Play, End, Quit }
}
