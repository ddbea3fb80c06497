/*
 * Pages the notes UI can show, from loading and saving through to exit.
 */
using UnityEngine;

public enum NotesPage
{
	Load,
	Options,
	Tasks,
	Save,
	Websave,
	Menu,
	Exit
}
