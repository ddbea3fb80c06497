/*
 * Shows up to two subtitles at once in an immediate-mode GUI scroll area placed between two marker
 * transforms. Initialize links the manager, hides the UI, loads the skin and schedules placement.
 * ShowSubtitleFromSoundEvent fills the current and second slots, and when both are filled it
 * starts a scroll that Update advances until ScrollY. OnGUI draws the slots, and hiding goes
 * through a delayed coroutine that clears both of them.
 */
using System;
using UnityEngine;
using System.Collections;

#region SubtitleView
public class SubtitleView : MonoBehaviour {
    private SubtitlesManager subtitlesManager;
    
    public SubtitleViewType subtitleType;
    public GameObject subtitleUI;
    public Animation2D AvatarAnn;
    public Animation2D TVann;
    
    public Transform TopLeft;
    public Transform BottomRight;

    [NonSerialized]
    public GUISkin customSkin;
    
    /// <summary>
    /// Pixels per second that Update adds to the scroll offset.
    /// </summary>
    public float scrollSpeed = 250;
    /// <summary>
    /// Placement replaces this with the area height plus 5; it also serves as the scroll target and
    /// as the label height.
    /// </summary>
    public float ScrollY = 195;
    public float SubtitlesHideDelay = 1.0f;
    public Rect MainSubs = new Rect(0,600,1024,140);
    public float baseFontSize = 16;
    
    // private properties
    protected Vector2 scrollPosition = Vector2.zero;
    protected Vector2 targetScroll = Vector2.zero;
    
    protected Subtitle currentSubtitle;
    protected int subtitleTextSize;
    protected int currentSubtitleEventName;
    
    protected Subtitle secondSubtitle;
    protected int secondSubtitleEventName;
    
    protected Rect subtitlePlacement;
    protected Rect scrollPlacement;
    
    protected SubtitleState state;
    
    protected bool initialized = false;
    
    public bool IsVisible { get { return currentSubtitle != null; } }
    public Subtitle CurrentSubtitle { get { return currentSubtitle; } }
    public SubtitleState State { get { return state; } }
	
	public bool Initialized {
		get { return initialized; }
	}
	
	public bool ShowSubtitles {
		get {
			if( subtitlesManager==null ) return false;
			
			return subtitlesManager.ShowSubtitles;
		}
	}

	/// <summary>
	/// Runs only once; until the delayed RecalculatePlacement fires, the placement rects and text
	/// size are still zero.
	/// </summary>
	public void Initialize(SubtitlesManager manager) {
		if( !initialized ) {
			subtitlesManager = manager;
			
			subtitleUI.SetActiveRecursively(false);
			
			customSkin = AdventureManager.Instance.LoadSubtitlesSkin();
		
			Invoke("RecalculatePlacement", 0.2f);
			
			initialized = true;
		}
	}
	
	/// <summary>
	/// Maps the TopLeft and BottomRight world points to screen space through the UI camera and
	/// flips y, because screen y grows upward and GUI y grows downward: on a 768-pixel screen, a
	/// screen y of 700 becomes 68.
	/// </summary>
	public void RecalculatePlacement() {
		Rect oldRect = this.MainSubs;
		
		Camera ortoCam = AdventureManager.Instance.CurrentScene.UICam;
		
		Vector3 localPos = this.transform.parent.localPosition;
		localPos.x = 0.1f;
		this.transform.parent.localPosition = localPos;
		
		Vector3 tl = ortoCam.WorldToScreenPoint(TopLeft.position);
		Vector3 br = ortoCam.WorldToScreenPoint(BottomRight.position);
		
		tl.y = Screen.height - tl.y;
		br.y = Screen.height - br.y;
		
		oldRect = new Rect(tl.x, tl.y, br.x-tl.x, br.y-tl.y);
		
		ScrollY = oldRect.height + 5;
		
		subtitlePlacement = oldRect;
		scrollPlacement = oldRect;
		
		// Font size scales with screen height against 768: base 16 gives 32 at 1536, and
		// floor(22.5) = 22 at 1080.
		subtitleTextSize = Mathf.FloorToInt(baseFontSize * Screen.height / 768f);
		
		customSkin.label.fontSize = subtitleTextSize;
	}
	
	/// <summary>
	/// Same as RecalculatePlacement, except that the parent's x offset is 0.02 instead of 0.1.
	/// </summary>
	public void RecalculatePlacementPortrait() {
		Rect oldRect = this.MainSubs;
		
		Camera ortoCam = AdventureManager.Instance.CurrentScene.UICam;
		
		Vector3 localPos = this.transform.parent.localPosition;
		localPos.x = 0.02f;
		this.transform.parent.localPosition = localPos;
		
		Vector3 tl = ortoCam.WorldToScreenPoint(TopLeft.position);
		Vector3 br = ortoCam.WorldToScreenPoint(BottomRight.position);
		
		tl.y = Screen.height - tl.y;
		br.y = Screen.height - br.y;
		
		oldRect = new Rect(tl.x, tl.y, br.x-tl.x, br.y-tl.y);
		
		ScrollY = oldRect.height + 5;
		
		subtitlePlacement = oldRect;
		scrollPlacement = oldRect;
		
		subtitleTextSize = Mathf.FloorToInt(baseFontSize * Screen.height / 768f);
		
		customSkin.label.fontSize = subtitleTextSize;
	}
	
	/// <summary>
	/// Returns the subtitle's display time. StopCoroutine cancels every pending hide by name,
	/// including one just started by the line above, so a visible subtitle is not cleared under the
	/// new one.
	/// </summary>
	public float ShowSubtitleFromSoundEvent(int soundEvent, Subtitle sub) {
		if( IsVisible ) {
			HideSubtitle(false);
		}
		
		StopCoroutine("HideSubtitleNow");
		
		if( Debugger.SubtitleManagerDebugger )
			Debug.Log("Shows up: " + soundEvent);

		subtitleUI.SetActiveRecursively(true);

		// Slot order: with both slots empty, A becomes current; B then goes to second; C moves B
		// to current and puts C second. While paused, the new subtitle replaces current and second
		// is left as it is.
		if( currentSubtitle == null || AdventureManager.Instance.IsPaused ) {
			currentSubtitle = sub;
			currentSubtitleEventName = soundEvent;
		}
		else if( secondSubtitle == null ) {
			secondSubtitle = sub;
			secondSubtitleEventName = soundEvent;
		}
		else {
			currentSubtitle = secondSubtitle;
			currentSubtitleEventName = secondSubtitleEventName;
			
			secondSubtitle = sub;
			secondSubtitleEventName = soundEvent;
		}

		if( subtitlesManager.hintScript != null ) {
			subtitlesManager.hintScript.StopCoroutine("RemoveHintMachine");
		}

		// With both slots filled, the view scrolls from 0 to ScrollY to bring the second line into
		// view. The avatar follows the second subtitle unless it is a hint, which leaves the
		// avatar alone.
		if( secondSubtitle != null ) {
			state = SubtitleState.ScrollingUp;
			scrollPosition = Vector2.zero;
			targetScroll = new Vector2(0,ScrollY);
			
			// Avatar
			if( AvatarAnn != null && secondSubtitle.AvatarId!=SubtitleAvatarType.hint ) {
				if( subtitlesManager.hintScript != null ) {
					subtitlesManager.hintScript.RemoveHintMachineNow();
				}
				
				// A negative AvatarId hides the avatar and TV renderers instead of picking a
				// frame.
				if( secondSubtitle.AvatarId>=0 ) {
					AvatarAnn.renderer.enabled = true;
					if( TVann!=null ) {
						TVann.renderer.enabled = true;
					}
					AvatarAnn.SetFrame((int)secondSubtitle.AvatarId);
				}
				else {
					AvatarAnn.renderer.enabled = false;
					if( TVann!=null ) {
						TVann.renderer.enabled = false;
					}
				}
			}
		}
		else {
			scrollPosition = Vector2.zero;
			state = SubtitleState.OneSubtitle;

			// Avatar
			if( AvatarAnn != null && currentSubtitle.AvatarId!=SubtitleAvatarType.hint) {
				if( subtitlesManager.hintScript != null ) {
					subtitlesManager.hintScript.RemoveHintMachineNow();
				}
				
				if( currentSubtitle.AvatarId>=0 ) {
					AvatarAnn.renderer.enabled = true;
					if( TVann!=null ) {
						TVann.renderer.enabled = true;
					}
					AvatarAnn.SetFrame((int)currentSubtitle.AvatarId);
				}
				else {
					AvatarAnn.renderer.enabled = false;
					if( TVann!=null ) {
						TVann.renderer.enabled = false;
					}
				}
			}
		}

		return sub.Time;
	}

	public void HideSubtitle() {
		HideSubtitle(true);
	}
	
	/// <summary>
	/// Ignored when the subtitle is in neither slot.
	/// </summary>
	public void HideSubtitle(Subtitle sub) {
		if( currentSubtitle!=sub && secondSubtitle!=sub ) {
			return;
		}
		
		HideSubtitle(true);
	}
	
	/// <summary>
	/// Clears at once, without the hide delay.
	/// </summary>
	public void ForceHideSubtitle() {
		subtitleUI.SetActiveRecursively(false);
		
		currentSubtitle = null;
		secondSubtitle = null;
		
		currentSubtitleEventName = -1;
		secondSubtitleEventName = -1;
	}
	
	public void HideSubtitle(bool withBkg) {
		if( Debugger.SubtitleManagerDebugger )
			Debug.Log("Want hide");
		
		StartCoroutine("HideSubtitleNow", withBkg);
	}

	/// <summary>
	/// Waits SubtitlesHideDelay, then turns off the UI and empties both slots;
	/// ShowSubtitleFromSoundEvent stops this by name if a new line arrives in time.
	/// </summary>
	IEnumerator HideSubtitleNow(bool withBkg) {
		// Interval to hide
		yield return new WaitForSeconds(SubtitlesHideDelay);

		// Turn off subtitle
		subtitleUI.SetActiveRecursively(false);
		
		currentSubtitle = null;
		secondSubtitle = null;
		
		currentSubtitleEventName = -1;
		secondSubtitleEventName = -1;
	}
	
	#region GUI
	/// <summary>
	/// Draws only on repaint and layout events; hint subtitles still show when the manager has
	/// subtitles turned off.
	/// </summary>
	void OnGUI() {
		if( !IsVisible || ( !ShowSubtitles && currentSubtitle.AvatarId!=SubtitleAvatarType.hint ) || Event.current.type != EventType.repaint && Event.current.type != EventType.layout ) {
			return;
		}

		customSkin.label.fontSize = subtitleTextSize;
		
		GUI.skin = customSkin;
		
		GUILayout.BeginArea(scrollPlacement);

		GUILayout.BeginScrollView(scrollPosition, false, false);
        
        GUILayout.BeginHorizontal();
        GUILayout.BeginVertical();
        GUILayout.Space(10);
        GUILayout.Label(currentSubtitle.Message, GUILayout.Height(ScrollY - 5));
        GUILayout.EndVertical();
        GUILayout.EndHorizontal();

        if( secondSubtitle != null ) {
            GUILayout.BeginHorizontal();
            GUILayout.BeginVertical();
            GUILayout.Label(secondSubtitle.Message, GUILayout.Height(ScrollY - 10));
            GUILayout.EndVertical();
            GUILayout.EndHorizontal();
        }

        GUILayout.EndScrollView();
		
		GUILayout.EndArea();
    }
	#endregion
	
    /// <summary>
    /// Example: a speed of 250 at deltaTime 0.02 adds 5 pixels a frame; once past ScrollY, the
    /// offset is clamped and the state becomes TwoSubtitles.
    /// </summary>
    void Update() {
        if( state == SubtitleState.ScrollingUp ) {
            scrollPosition.y = scrollPosition.y + scrollSpeed * Time.deltaTime;

            if (scrollPosition.y - targetScroll.y > 0) {
                scrollPosition.y = targetScroll.y;

                state = SubtitleState.TwoSubtitles;
            }
        }
    }
}
#endregion
