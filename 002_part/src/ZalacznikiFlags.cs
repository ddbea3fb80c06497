/*
 * Bit flags for attached items, with Brak as 0 for none. The bit values match ZalaczonePrzedmioty.
 */
using UnityEngine;

using System;

[Flags]
public enum ZalacznikiFlags
{
	Brak = 0,
	Ser = (1 << 0),	
	Legitymacja = (1 << 1),
	Szczepienie = (1 << 2),
	Srubki = (1 << 3),
}
