/*
 * Runs a pop-up panel with three draggable levers, three small follower levers, three animated
 * items and a switch. Show scales the panel's parent up and narrows DragObserver's masks, and Hide
 * scales it down and restores them, so Show must run before Hide. Touching a lever starts a
 * coroutine that makes it follow the pointer vertically. Pulling a lever to its bottom stop moves
 * its item to the next frame in the cycle 0–5, then CheckMaszynaFrames picks a cutscene. Releasing
 * the lever starts a coroutine that eases it back to the top. All three levers share the same
 * position and touch fields.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using static Animate;

public class MaszynaScript : MonoBehaviour 
{
	/// <summary>
	/// Each enum value is used as the index into wajchy, wajchyMale and all four limit arrays, so
	/// the inspector order of wajchy must follow Lewa, Srodkowa, Prawa.
	/// </summary>
	public enum Wajchy{Lewa, Srodkowa, Prawa};
	public enum TouchPhase{TouchDown, TouchUp};
	//	ograniczenie poruszania wajchy w osi Y
	Vector3[] wajchyMinLPos = {new Vector3(8.208334f, 0.8f, 0f), new Vector3(11.25f, 0.8f, 0f), new Vector3(14.33333f, 0.8f, 0f)};
	/// <summary>
	/// These are the top limits. MoveMaxWajchaCoroutine lerps the whole position toward them, not
	/// only y, while a drag uses only their y values.
	/// </summary>
	Vector3[] wajchyMaxLPos = {new Vector3(8.208334f, 4.083333f, 0f), new Vector3(11.25f, 4.083333f, 0f), new Vector3(14.33333f, 4.083333f, 0f)};
	//	predkosc lerpa
	float lerpSpeed = 15.0f;
	//	ograniczenie poruszania malej wajchy w osi Y
	Vector3[] wajchyMaleMinLPos = {new Vector3(9.625f, 3.333333f, 0f), new Vector3(11.125f, 3.250001f, 0f), new Vector3(12.54167f, 3.458332f, 0f)};
	/// <summary>
	/// Limits for the follower levers. A follower's y is set at the same fraction of this range as
	/// the main lever's y within its own range.
	/// </summary>
	Vector3[] wajchyMaleMaxLPos = {new Vector3(9.625f, 4.333333f, 0f), new Vector3(11.125f, 4.250001f, 0f), new Vector3(12.54167f, 4.458332f, 0f)};

	public ObserverCollider[] wajchy;
	public ObserverCollider przelacznik;
	private Animation2D przelacznikAnn;
	/// <summary>
	/// True while lever i is held. The drag loop runs while the flag is true and the return loop
	/// while it is false, so flipping it hands the lever from one coroutine to the other.
	/// </summary>
	private bool[] moveWajchy;
	public Transform[] wajchyMale;
	public Animation2D leweOko;
	public Animation2D praweOko;
	public Animation2D budyn;
	/// <summary>
	/// Guards InitWajchy so the event handlers are subscribed only once per instance.
	/// </summary>
	private bool initialized = false;

	private SequenceKeyFrame pulpitSeq;
	private int saveLayerMask;
	private int savePathMask;
	private int saveGUIMask;

	private float touchStartYPos;
	private float touchCurrentYPos;
	private float moveYValue;
	private Vector3 startWajchaLPos;
	private Vector3 expectedWajchaLPos;
	private float moveWajchaPercent;
	private Vector3 wajchaMalaLPos;

	private Animation2D annToChange;
	/// <summary>
	/// Inclusive frame bounds. ChangeMaszynaFrame cycles through all six frames 0 to 5, while
	/// SetMaszynaFrames starts each item somewhere from 1 to 5.
	/// </summary>
	private int[] frameRange = {0, 5};
	private int frame;
	private string prefsKey;
	private List<int> cutscenesList;
	private int randomCutsceneListIndex;
	/// <summary>
	/// Starts at 5, which is none of the four pool ids (12–15), so the first random pick excludes
	/// nothing.
	/// </summary>
	private int lastPlayedCutscene = 5;

	void Start()
	{
		// A scale of 0 on x and y keeps the panel invisible until Show animates the scale to 1.
		transform.parent.localScale = new Vector3(0f, 0f, 1f);
		InitWajchy();
		PlayerPrefs.SetInt("ROMaszyna_Started", 0);
	}

	void InitWajchy()
	{
		if (initialized)
			return;
		initialized = true;

		// Both lever handlers work out for themselves which lever was touched, so every lever
		// shares the same two handlers.
		for (ushort i = 0; i < wajchy.Length; i++)
		{
			wajchy[i].TouchDown += Wajcha_TouchDown;
			wajchy[i].TouchUp += Wajcha_TouchUp;
			przelacznik.TouchDown += Przelacznik_TouchDown;
			przelacznik.TouchUp += Przelacznik_TouchUp;
		}
		moveWajchy = new bool[wajchy.Length];
		przelacznikAnn = przelacznik.GetComponent(typeof(Animation2D)) as Animation2D;
	}

	public void Show()
	{
		pulpitSeq = new SequenceKeyFrame(0, new IAnimateKeyFrame[]{
			new SimultaneousKeyFrame(1, new IAnimateKeyFrame[]{		
				new ScaleToLocalX(2, transform.parent, 1.0f, 1.0f, Ease.EaseOutBounce),
				new ScaleToLocalY(3, transform.parent, 1.0f, 1.0f, Ease.EaseOutBounce),
			}),
		});
		Animate.Instance.StartKeyFrame(pulpitSeq);
		// Saved before being overwritten so that Hide can restore them.
		saveLayerMask = DragObserver.Instance.LayerMask.value;
		savePathMask = DragObserver.Instance.PathMask.value;
		saveGUIMask = (int) DragObserver.Instance.GUILayer;
		//	this layer dont have any other colliders, so use this to disable UseTrigger
		DragObserver.Instance.LayerMask.value = 262144; //PersonLayer
		// Zero masks leave no path or GUI layer for DragObserver while the panel is open.
		DragObserver.Instance.PathMask.value = 0;
		DragObserver.Instance.GUILayer = 0;
	}

	public void SetMaszynaFrames()
	{
		// The first call draws random frames and stores them in AdventureManager. Later calls
		// reload the stored frames, so the items keep their state between openings.
		if (!AdventureManager.Instance.MaszynaFrameChanged)
		{
			AdventureManager.Instance.MaszynaFrameChanged = true;
			// Random.Range with int arguments excludes the upper bound, so frameRange {0, 5} gives
			// 1 to 5 and never 0.
			frame = Random.Range(frameRange[0] + 1, frameRange[1] + 1);
			AdventureManager.Instance.SetMaszynaItemFrame(AdventureManager.MaszynaItems.LeweOko, frame);
			leweOko.SetFrame(frame);
			frame = Random.Range(frameRange[0] + 1, frameRange[1] + 1);
			AdventureManager.Instance.SetMaszynaItemFrame(AdventureManager.MaszynaItems.PraweOko, frame);
			praweOko.SetFrame(frame);
			frame = Random.Range(frameRange[0] + 1, frameRange[1] + 1);
			AdventureManager.Instance.SetMaszynaItemFrame(AdventureManager.MaszynaItems.Budyn, frame);
			budyn.SetFrame(frame);
		}
		else
		{
			frame = AdventureManager.Instance.GetMaszynaItemFrame(AdventureManager.MaszynaItems.LeweOko);
			leweOko.SetFrame(frame);
			frame = AdventureManager.Instance.GetMaszynaItemFrame(AdventureManager.MaszynaItems.PraweOko);
			praweOko.SetFrame(frame);
			frame = AdventureManager.Instance.GetMaszynaItemFrame(AdventureManager.MaszynaItems.Budyn);
			budyn.SetFrame(frame);
			
		}
	}
	
	public void Hide()
	{
		pulpitSeq = new SequenceKeyFrame(0, new IAnimateKeyFrame[]{
			new SimultaneousKeyFrame(1, new IAnimateKeyFrame[]{		
				new ScaleToLocalX(2, transform.parent, 0f, 0.25f, Ease.Linear),
				new ScaleToLocalY(3, transform.parent, 0f, 0.25f, Ease.Linear),
			}),
		});
		Animate.Instance.StartKeyFrame(pulpitSeq);
		DragObserver.Instance.LayerMask = saveLayerMask;
		DragObserver.Instance.PathMask.value = savePathMask;
		DragObserver.Instance.GUILayer = saveGUIMask;
	}

	void Wajcha_TouchDown(ObserverTouch touch)
	{
		for (ushort i = 0; i < wajchy.Length; i++)
		{
			// The loop index is the lever's position in wajchy, and it is cast to Wajchy for
			// Wajcha_Action.
			if (touch.TouchCollider.Equals(wajchy[i]))
			{
				Wajcha_Action(TouchPhase.TouchDown, (Wajchy) i);
				break;
			}
		}
	}

	void Wajcha_TouchUp(ObserverTouch touch)
	{
		for (ushort i = 0; i < wajchy.Length; i++)
		{
			if (touch.TouchCollider.Equals(wajchy[i]))
			{
				Wajcha_Action(TouchPhase.TouchUp, (Wajchy) i);
				break;
			}
		}
	}

	void Wajcha_Action(TouchPhase touchPhase, Wajchy wajcha)
	{
		switch (touchPhase)
		{
			case TouchPhase.TouchDown:
				// The flag is set before the coroutine starts, so any return coroutine still
				// running for this lever exits at its next loop check.
				moveWajchy[(ushort) wajcha] = true;
				StartCoroutine(MoveWajchaCoroutine(wajcha));
				break;
			case TouchPhase.TouchUp:
				moveWajchy[(ushort) wajcha] = false;
				StartCoroutine(MoveMaxWajchaCoroutine(wajcha));
				break;
		}
	}

	void Przelacznik_TouchDown(ObserverTouch touch)
	{
		if (!touch.TouchCollider.Equals(przelacznik))
			return;
		// Frame 1 is shown while the switch is held. Releasing it returns to frame 0 and closes
		// the panel.
		przelacznikAnn.SetFrame(1);
	}

	void Przelacznik_TouchUp(ObserverTouch touch)
	{
		if (!touch.TouchCollider.Equals(przelacznik))
			return;
		przelacznikAnn.SetFrame(0);
		Hide();
	}

	IEnumerator MoveWajchaCoroutine(Wajchy wajcha)
	{
		if (Application.isEditor)
		{
			touchStartYPos = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
		}
		else
		{
			touchStartYPos = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
		}
		
		// Start positions are captured once per touch, and every later frame is computed from
		// them.
		startWajchaLPos = wajchy[(ushort) wajcha].transform.localPosition;
		expectedWajchaLPos = wajchy[(ushort) wajcha].transform.localPosition;
		wajchaMalaLPos = wajchyMale[(ushort) wajcha].transform.localPosition;
		
		while (moveWajchy[(ushort) wajcha])
		{
			if (Application.isEditor)
			{
				touchCurrentYPos = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
			}
			else
			{
				touchCurrentYPos = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
			}
			// The offset is measured from the touch-down point, so the lever moves by the same
			// world distance as the pointer instead of jumping to it.
			moveYValue = touchCurrentYPos - touchStartYPos;
			
			expectedWajchaLPos.y = Mathf.Clamp(startWajchaLPos.y + moveYValue, wajchyMinLPos[(ushort) wajcha].y, wajchyMaxLPos[(ushort) wajcha].y);
			// The lerp factor Time.deltaTime * 15 covers about a quarter of the remaining distance
			// per frame at 60 fps, so the lever trails the pointer smoothly.
			wajchy[(ushort) wajcha].transform.localPosition = Vector3.Lerp(wajchy[(ushort) wajcha].transform.localPosition, expectedWajchaLPos, Time.deltaTime * lerpSpeed);
			// Example for Lewa: the range is 0.8 to 4.083333, so y = 2.441667 gives (1.641667 /
			// 3.283333) * 100 = 50.
			moveWajchaPercent = ((wajchy[(ushort) wajcha].transform.localPosition.y - wajchyMinLPos[(ushort) wajcha].y) / (wajchyMaxLPos[(ushort) wajcha].y - wajchyMinLPos[(ushort) wajcha].y)) * 100f;
			// At 50%, Lewa's follower sits at 3.333333 + 1.0 * 50 / 100 = 3.833333.
			wajchaMalaLPos.y = wajchyMaleMinLPos[(ushort) wajcha].y + ((wajchyMaleMaxLPos[(ushort) wajcha].y - wajchyMaleMinLPos[(ushort) wajcha].y) * moveWajchaPercent / 100f);
			wajchyMale[(ushort) wajcha].localPosition = wajchaMalaLPos;
			
			// Truncating y*10 counts any y from 0.8 up to just under 0.9 as the bottom (8 == 8),
			// because the lerp nears the clamped value without landing on it exactly. Clearing the
			// flag ends this loop, and the lever stays down until touch-up starts the return.
			if ((int)(wajchy[(ushort) wajcha].transform.localPosition.y * 10f) == (int)(wajchyMinLPos[(ushort) wajcha].y * 10f))
			{
				SoundSystem.Instance.PlayEvent(SoundSystemEvents.RuchOporuSpeech.RuchOporu.snd_wajchy);
				ChangeMaszynaFrame(wajcha);
				moveWajchy[(ushort) wajcha] = false;
			}

			yield return 0;
		}
	}
	IEnumerator MoveMaxWajchaCoroutine(Wajchy wajcha)
	{
		// Exits early if a new touch-down sets the flag, which leaves the lever to
		// MoveWajchaCoroutine.
		while(!moveWajchy[(ushort) wajcha])
		{
			
			wajchy[(ushort) wajcha].transform.localPosition = Vector3.Lerp(wajchy[(ushort) wajcha].transform.localPosition, wajchyMaxLPos[(ushort) wajcha], Time.deltaTime * lerpSpeed);
			wajchyMale[(ushort) wajcha].localPosition = Vector3.Lerp(wajchyMale[(ushort) wajcha].localPosition, wajchyMaleMaxLPos[(ushort) wajcha], Time.deltaTime * lerpSpeed);

			// Every lever's top is 4.083333, which truncates to 408, so the loop stops once y
			// reaches 4.08. The follower's own lerp is not checked and stops wherever it has
			// reached.
			if ((int)(wajchy[(ushort) wajcha].transform.localPosition.y * 100) == (int)(wajchyMaxLPos[(ushort) wajcha].y * 100))
			{
				yield break;
			}
			
			yield return 0;
		}
	}

	void ChangeMaszynaFrame(Wajchy wajcha)
	{
		// Srodkowa drives budyn, while Lewa and Prawa drive the two eye animations.
		switch (wajcha)
		{
			case Wajchy.Lewa:
				annToChange = leweOko;
				prefsKey = "ROMaszynaLeweOko";
				break;
			case Wajchy.Prawa:
				annToChange = praweOko;
				prefsKey = "ROMaszynaPraweOko";
				break;
			case Wajchy.Srodkowa:
				annToChange = budyn;
				prefsKey = "ROMaszynaBudyn";
				break;
		}
		
		// annToChange is a field, so it keeps its value from an earlier call whenever no case
		// matches.
		if (annToChange == null)
			return;
		
		frame = annToChange.CurrentFrame;
		// Cycles 0→1→…→5→0. For example, frame 5 becomes frameRange[0], which is 0.
		if (frame < frameRange[1])
			frame ++;
		else
			frame = frameRange[0];
		
		if (!string.IsNullOrEmpty(prefsKey))
			PlayerPrefs.SetInt(prefsKey, frame);
		annToChange.SetFrame(frame);

		CheckMaszynaFrames();
	}

	void CheckMaszynaFrames()
	{
		// If any item is off frame 0, one of four cutscenes plays. If all three are at 0, a
		// different cutscene plays and the panel closes.
		if (leweOko.CurrentFrame != 0 || praweOko.CurrentFrame != 0 || budyn.CurrentFrame != 0)
		{
			if (cutscenesList == null)
				cutscenesList = new List<int>();
			// The pool refills with all four ids once it is empty, so each id plays once per round
			// of four.
			if (cutscenesList.Count == 0)
			{
				cutscenesList.Add(RuchOporuConsts.Cutscenes.epizod2_wajchyMaszyna4Pom_talk_1);
				cutscenesList.Add(RuchOporuConsts.Cutscenes.epizod2_wajchyMaszyna4Pom_talk_2);
				cutscenesList.Add(RuchOporuConsts.Cutscenes.epizod2_wajchyMaszyna4Pom_talk_3);
				cutscenesList.Add(RuchOporuConsts.Cutscenes.epizod2_wajchyMaszyna4Pom_talk_4);
			}
			// Rerolls while the pick equals the last one played, so no id repeats back to back,
			// even across a refill.
			do
			{
				randomCutsceneListIndex = Random.Range(0, cutscenesList.Count);
			} while (lastPlayedCutscene == cutscenesList[randomCutsceneListIndex]);
			
			CutsceneManager.Instance.PlayCutsceneOnce(cutscenesList[randomCutsceneListIndex]);
			lastPlayedCutscene = cutscenesList[randomCutsceneListIndex];
			cutscenesList.RemoveAt(randomCutsceneListIndex);
		}
		else
		{
			//	all frames == 0
			CutsceneManager.Instance.PlayCutsceneOnce(RuchOporuConsts.Cutscenes.epizod2_maszyna4Pom_talk_2);

			//	hide
			Hide();
		}
	}

}
