// Stand-in for the Unity engine's SkinnedMeshRenderer (the engine is not here): a renderer like any other; nothing is skinned or drawn.
namespace UnityEngine
{
	public class SkinnedMeshRenderer : Renderer
	{
	}
}
