/// <summary>
/// Notes UI states, from closed through opening, page flipping, opened and closing.
/// </summary>
public enum NotesState
{
	Closed = 0,
	Opening,
	PageFlipping,
	Opened,
	Closing
}
