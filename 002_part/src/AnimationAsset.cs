/*
 * ScriptableObject holding an imported animation's settings, materials and events, with events
 * indexed by id.
 */
using UnityEngine;

public class AnimationAsset : ScriptableObject
{
	public Animation2DImportSettings ImportSettings;
	public Material[] Materials;
	public string[] MaterialPaths;
	public Animation2DEvent[] Events;

	public Animation2DEvent this[int eventId]
	{
		get { return Events[eventId]; }
	}
}
