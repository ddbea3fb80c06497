/// <summary>
/// The pointer's look. The value is the frame of CursorUI's main cursor animation (Normal is frame
/// 0) and names the texture Cursors/NAME that CursorManager loads; Invisible has no frame or texture.
/// </summary>
public enum CursorType
{
	Normal = 0,
	Item,
	Talk,
	CursorHandRed,
	CursorHandDoor,
	Hourglass,
	Invisible
}
