/*
 * Which halves of a notes page are shown: both, left only, right only or none.
 */
using UnityEngine;

public enum NotesPageVisiblity
		{
			Visible,
			LeftOnly,
			RightOnly,
			Hidden
		}
