using System;

/// <summary>
/// Enum wyliczeniowy odpowiadający konkretnemu epizodowi
/// </summary>
public enum Episode
{
	/// <summary>
	/// Values count from 0, so Episode1 = 0; Outro comes after the last episode.
	/// </summary>
	Episode1,
	Episode2,
	Episode3,
	Episode4,
	Episode5,
	Episode6,
	Outro

}
