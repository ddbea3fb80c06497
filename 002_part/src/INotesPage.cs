/*
 * Contract for a notes page that is initialized with a scene and the notes UI, attached, shown,
 * asked whether it can close, then detached and released.
 */
using UnityEngine;

public interface INotesPage
{
	void Initialize( BaseAdventureScene scene, NotesUI notes );
	void Release();
	void SetVisible( NotesPageVisiblity visibility );
	void Attach();
	void Detach();
	bool CanClose();
}
