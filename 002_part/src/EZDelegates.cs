/*
 * Delegate signatures for pointer input, value changes and keyboard commits, plus a struct holding
 * a keyboard insert value.
 */
using UnityEngine;

public delegate void EZInputDelegate (ref POINTER_INFO ptr);
public delegate void EZValueChangedDelegate(IUIObject obj);
public delegate void EZKeyboardCommitDelegate(IKeyFocusable control);

public struct KEYBOARD_INFO
{
	public int insert;
}
