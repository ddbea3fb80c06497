/*
 * Bit flags for fade direction and what a fade keeps in step with. Values combine with OR, so
 * FadeOut | SyncMusic gives 2 + 4 = 6.
 */
using System;

[Flags]
public enum FadeType
{
	FadeIn = 1,
	FadeOut = 2,
	SyncMusic = 4,
	SyncSoundSystem = 8
}
