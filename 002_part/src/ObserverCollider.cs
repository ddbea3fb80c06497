using UnityEngine;

/// <summary>
/// Makes a thing with a collider clickable: DragObserver raises its events when the pointer comes
/// over it or leaves it (FocusOn, FocusOff), when a press lands on it and is released (TouchDown,
/// TouchUp, with the touch), and when that press is dragged (BeginMove, Moving, EndMove). UserData
/// holds whatever the owner of the collider wants to find from it.
/// </summary>
public class ObserverCollider : MonoBehaviour
{
	public event ObserverColliderTouchEventHandler TouchDown;
	public event ObserverColliderTouchEventHandler TouchUp;
	public event ObserverColliderTouchEventHandler BeginMove;
	public event ObserverColliderTouchEventHandler Moving;
	public event ObserverColliderTouchEventHandler EndMove;
	public event ObserverColliderFocusEventHandler FocusOn;
	public event ObserverColliderFocusEventHandler FocusOff;

	public object UserData { get; set; }

	void Awake()
	{
		// A scene with clickable things has its observer, as each scene of the engine had one.
		DragObserver observer = DragObserver.Instance;
	}

	public void SendTouchDown(ObserverTouch touch) { if (TouchDown != null) TouchDown(touch); }
	public void SendTouchUp(ObserverTouch touch) { if (TouchUp != null) TouchUp(touch); }
	public void SendBeginMove(ObserverTouch touch) { if (BeginMove != null) BeginMove(touch); }
	public void SendMoving(ObserverTouch touch) { if (Moving != null) Moving(touch); }
	public void SendEndMove(ObserverTouch touch) { if (EndMove != null) EndMove(touch); }
	public void SendFocusOn() { if (FocusOn != null) FocusOn(this); }
	public void SendFocusOff() { if (FocusOff != null) FocusOff(this); }
}
