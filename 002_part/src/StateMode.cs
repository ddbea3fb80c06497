using System;

/// <summary>
/// Funkcja stanu w której dokładnie sprecyzowane jest do której operacji się odnosi
/// Stany dzielą się na Enter, Inbetween (czyli stan ciągły) i Exit.
/// </summary>
[Serializable]
public enum StateMode
{
	/// <summary>
	/// Enter and Exit fire once; Inbetween holds the state in between.
	/// </summary>
	Enter,
	Inbetween,
	Exit
}
