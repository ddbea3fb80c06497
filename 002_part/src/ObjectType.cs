/*
 * Bit flags for object kinds. Any is 0xFFFF, so masking any listed kind with it gives a non-zero
 * result.
 */
using System;


[Flags]
public enum ObjectType
{
	Item = (1 << 0),
	Task = (1 << 1),		
	NPC = (1 << 2),
	Hero = (1 << 3),
	
	// Wszystkie typy
	Any = 0xFFFF
}
