/*
 * Layer names as strings for Unity's name-based layer lookups, which fail unless a project layer
 * has exactly that name.
 */
using UnityEngine;

public static class LayerNames
{
	public static readonly string IgnoreRaycast = "Ignore Raycast";
	public static readonly string Default = "Default";
	public static readonly string NPCInvisible = "3dnpc_invisible";
	public static readonly string NPCIgnore = "3dnpc_ignore";
	public static readonly string NPC = "3dnpc";
}
