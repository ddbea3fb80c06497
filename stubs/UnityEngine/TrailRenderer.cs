// Stand-in for the Unity engine's TrailRenderer (the engine is not here): a renderer like any other; no trail is drawn.
namespace UnityEngine
{
	public class TrailRenderer : Renderer
	{
	}
}
