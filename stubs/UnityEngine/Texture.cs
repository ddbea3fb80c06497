// Stand-in for the Unity engine's Texture (the engine is not here): an image asset with no pixels.
namespace UnityEngine
{
	public class Texture : Object
	{
	}
}
