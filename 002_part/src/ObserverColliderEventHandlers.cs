/*
 * Finger touch states, where Disabled is -1 and Idle starts at 0, plus touch and focus callback
 * signatures for an ObserverCollider.
 */
using UnityEngine;

[System.Serializable]
public enum FingerState
{
	Disabled = -1,
	Idle,
	FingerDown,
	Ended,
	FingerMove
}

public delegate void ObserverColliderTouchEventHandler(ObserverTouch touch);
public delegate void ObserverColliderFocusEventHandler(ObserverCollider collider);
