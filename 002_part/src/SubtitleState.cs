/// <summary>
/// Subtitle display states: none shown, one shown, scrolling up, and two shown.
/// </summary>
public enum SubtitleState
{
	Invisible = 0,
	OneSubtitle,
	ScrollingUp,
	TwoSubtitles
}
