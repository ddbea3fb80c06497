/*
 * Bit flags combined with OR; Default (0) sets no flag.
 */
using System;

[Flags]
public enum AdventureItemFlags
{
	Default = 0,
	CanHighlight = 1,
	IsVisible = 2,
	IsEnabled = 4,
	RightHalfX = 16,
	LeftHalfX = 32,
	DownHalfY = 64,
	UpHalfY = 128,
	/// <summary>
	/// Enable-source flags start at bit 16.
	/// </summary>
	EnableByActive = 65536,
	EnableByRenderer = 131072,
	EnableByLayer = 262144
}
