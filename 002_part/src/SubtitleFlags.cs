using UnityEngine;
using System;

/// <summary>
/// Flagi informujące o "unikalnych" cechach napisu
/// </summary>
[Serializable]
[Flags]
public enum SubtitleFlags
{
	Default = 0,
	/// <summary>
	/// Each timing mode is its own bit.
	/// </summary>
	TimeMore = (1 << 0), // Dopasuj czas na minimalna ilosc czytania
	TimeAtLeast = (1 << 1), // Ewentualnie dopasuj czas na "czas + ilosc czytania"
	TimeTotal = (1 << 2), // Full calkowity czas
	OffSpeak = (1 << 3),
	Tutorial = (1 << 4),
}
