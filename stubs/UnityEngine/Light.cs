// Stand-in for the Unity engine's Light (the engine is not here): keeps its type and culling mask; nothing is lit.
namespace UnityEngine
{
	public class Light : Behaviour
	{
		public LightType type = LightType.Point;
		public int cullingMask = -1;
	}
}
