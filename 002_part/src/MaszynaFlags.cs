/*
 * Bit flags for the parts of a machine. Pusta is 0, meaning no part is set, and the parts combine
 * with OR.
 */
using UnityEngine;

using System;

[Flags]
public enum MaszynaFlags
{
	Pusta = 0,
	Sprej = (1 << 0),	
	Znak = (1 << 1),
	Syrena = (1 << 2),
}
