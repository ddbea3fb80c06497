/*
 * Packs sprite frames into one material. Aggregate receives callbacks that convert between GUID
 * and path strings and load assets. The results are then read back as source textures, frames and
 * the packed material, with errors returned through an out string.
 */
using UnityEngine;

public interface ISpriteAggregator
{
	void Aggregate( PathFromGUIDDelegate guid2Path, LoadAssetDelegate load, GUIDFromPathDelegate path2Guid );
	Texture2D[] SourceTextures
	{
		get;
	}
	CSpriteFrame[] SpriteFrames
	{
		get;
	}
			
	Material GetPackedMaterial( out string errString );		
	
	CSpriteFrame DefaultFrame
	{
		get;
	}
	
	void SetUVs( Rect uvs );
	
	GameObject gameObject{get;}
	
	bool DoNotTrimImages { get; }
}
