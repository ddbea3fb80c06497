/// <summary>
/// Typ w jakim sposobie wyświetlgeaane jest napisy
/// </summary>
public enum SubtitleViewType
{
	/// <summary>
	/// Napisy wyświetlane w opdleglach czasowych z możliwością przerywania
	/// </summary>
	Default = 0,
	/// <summary>
	/// Napisy otoczenia, wyświetlane kolejno, nie można przerywać i przewijać
	/// </summary>
	Ambient,
}
