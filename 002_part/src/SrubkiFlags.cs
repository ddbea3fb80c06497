/*
 * Bit flags with one bit per location that combine with OR; for example Farma | Rynek is 1 + 4 =
 * 5.
 */
using UnityEngine;

using System;

[Flags]
public enum SrubkiFlags
{
	Farma = (1 << 0),	
	PrzedSiedzibaBurmistrza = (1 << 1),
	Rynek = (1 << 2),
	Wiezienie = (1 << 3),
}
