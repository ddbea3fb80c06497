/*
 * Describes one 2D animation found on disk and turns its stored events and frames into runtime
 * objects. The constructor derives every path from the source asset's folder layout, so the
 * generated asset lands in a folder named after the scene. MakeSureDirectoriesExist should run
 * before anything is written to GeneratedAssetPath. CreateEvent calls CreateFrame on each stored
 * frame in order, copying the fields one for one into Animation2DEvent and Animation2DFrame. The
 * classes are marked Serializable with public fields, which Unity's serializer stores.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Animation2DGlobal
{
	public string GeneratedAssetPath;
	public string AnimationName;
	public string SceneDirectory;
	public string ScenePath;
	public string AnimationPath;
	public AnimationType AnimationType;
	public Animation2DGlobalEvent[] Events;
	public Material[] Materials;

	public Animation2DGlobal(string assetPath)
	{
		AnimationPath = assetPath;
		// The folder holding assetPath names the animation, and that folder's parent names the
		// scene; for example, "Art/Forest/Walk/sheet.png" gives AnimationName "Walk",
		// SceneDirectory "Forest" and GeneratedAssetPath "AnimationAssetsPath/Forest/Walk.asset".
		DirectoryInfo info = new DirectoryInfo(Path.GetDirectoryName(assetPath));
		AnimationName = info.Name;
		// If the animation folder sits at a root, info.Parent is null and this line throws.
		SceneDirectory = info.Parent.Name;
		// Backslashes are replaced so that stored paths use forward slashes on every platform.
		ScenePath = Path.Combine(GameConfig.TextureDirectory, SceneDirectory).Replace("\\", "/");
		GeneratedAssetPath = Path.Combine(GameConfig.AnimationAssetsPath, SceneDirectory).Replace("\\", "/");
		GeneratedAssetPath = Path.Combine(GeneratedAssetPath, AnimationName).Replace("\\", "/");
		// ChangeExtension replaces whatever follows the last dot, so a folder named "Walk.v2"
		// yields "Walk.asset"; a name with no dot just gets ".asset" appended.
		GeneratedAssetPath = Path.ChangeExtension(GeneratedAssetPath, ".asset").Replace("\\", "/");
		AnimationType = AnimationType.Atlas;
	}

	public void MakeSureDirectoriesExist()
	{
		string directory = Path.GetDirectoryName(GeneratedAssetPath);
		// CreateDirectory also builds any missing parent folders, so one call covers the whole
		// chain.
		if (!Directory.Exists(directory))
			Directory.CreateDirectory(directory);
	}

	public string GetAtlasPath(string atlasFileName)
	{
		// Atlases are looked up in the scene's texture folder, so "atlas.png" becomes ScenePath
		// plus "/atlas.png".
		return Path.Combine(ScenePath, atlasFileName).Replace("\\", "/");
	}
}

[Serializable]
public class Animation2DGlobalEvent
{
	public string EventName;
	public float Fps;
	public AnimationFlags Flags;
	public Animation2DGlobalFrame[] Frames;

	public Animation2DGlobalEvent()
	{
	}

	public Animation2DGlobalEvent(string eventName, float fps, AnimationFlags flags)
	{
		EventName = eventName;
		Fps = fps;
		Flags = flags;
	}

	public Animation2DEvent CreateEvent()
	{
		List<Animation2DFrame> frames = new List<Animation2DFrame>();
		// Frames must be set before this call, or this line throws. Order is kept, so result frame
		// i comes from Frames[i].
		for (int i = 0; i < Frames.Length; i++) {
			frames.Add (Frames [i].CreateFrame ());
		}

		return new Animation2DEvent(Fps, Flags, frames.ToArray());
	}
}

[Serializable]
public class Animation2DGlobalFrame
{
	public int MaterialIdx;
	public string Name;
	public int Opacity;
	public float ScaleX;
	public float ScaleY;
	public float Angle;
	public int AnchorX;
	public int AnchorY;
	public string WavName;
	public int PositionX;
	public int PositionY;
	public int FrameWidth;
	public int FrameHeight;
	public float OryginalWidth;
	public float OryginalHeight;
	public float Left;
	public float Top;

	public Animation2DGlobalFrame()
	{
	}

	public Animation2DGlobalFrame(
		int materialIdx,
		string name,
		int opacity,
		float scaleX,
		float scaleY,
		float angle, 
		int anchorX, 
		int anchorY, 
		string wavName, 
		int positionX, 
		int positionY, 
		int frameWidth,
		int frameHeight, 
		float oryginalWidth, 
		float oryginalHeight, 
		float left, 
		float top)
	{
		MaterialIdx = materialIdx;
		Name = name;
		Opacity = opacity;
		ScaleX = scaleX;
		ScaleY = scaleY;
		Angle = angle;
		AnchorX = anchorX;
		AnchorY = anchorY;
		WavName = wavName;
		PositionX = positionX;
		PositionY = positionY;
		FrameWidth = frameWidth;
		FrameHeight = frameHeight;
		OryginalWidth = oryginalWidth;
		OryginalHeight = oryginalHeight;
		Left = left;
		Top = top;
	}

	public Animation2DFrame CreateFrame()
	{
		return new Animation2DFrame(MaterialIdx, Name, Opacity, ScaleX, ScaleY, Angle, AnchorX, AnchorY, WavName, PositionX, PositionY, 
			FrameWidth, FrameHeight, OryginalWidth, OryginalHeight, Left, Top);
	}
}
