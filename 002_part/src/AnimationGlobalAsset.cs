/*
 * Unity asset that keeps animation descriptions keyed by GeneratedAssetPath and supports lookup,
 * append and replace-or-append.
 */
using System;
using UnityEngine;

public class AnimationGlobalAsset : ScriptableObject
{
	public Animation2DGlobal[] Animations;

	public Animation2DGlobal this[string assetPath]
	{
		get { return FindAnimation(assetPath); }
	}

	public Animation2DGlobal FindAnimation(string assetPath)
	{
		// Linear, case-sensitive match in which the first hit wins; a null Animations array throws
		// here.
		for (int i = 0; i < Animations.Length; i++)
		{
			if (Animations[i].GeneratedAssetPath.Equals(assetPath))
				return Animations[i];
		}

		return null;
	}

	public void InsertAnimation(Animation2DGlobal animation2D)
	{
		if (Animations == null) {
			Animations = new Animation2DGlobal[1];
			Animations[0] = animation2D;
			return;
		}

		int length = Animations.Length;
		// Each insert grows the array by one, with no check for duplicates.
		Array.Resize(ref Animations, length + 1);
		Animations[length] = animation2D;
	}

	public void UpdateAnimation(Animation2DGlobal animation2D)
	{
		if (Animations == null) {
			InsertAnimation(animation2D);
			return;
		}

		int index = -1;
		for (int i = 0; i < Animations.Length; i++) {
			if (Animations[i].GeneratedAssetPath.Equals(animation2D.GeneratedAssetPath)) {
				index = i;
				break;
			}
		}

		// No entry has this path, so the description is appended instead.
		if (index < 0) {
			InsertAnimation(animation2D);
			return;
		}

		Animations[index] = animation2D;
	}

	public static bool IsValid(AnimationGlobalAsset asset)
	{
		// Unity's == treats a destroyed asset as null as well, so a destroyed asset fails this
		// check.
		return !(asset == null || asset.Animations == null || asset.Animations.Length == 0);
	}
}
