// Stand-in for the Unity engine's CharacterController (the engine is not here): a collider that keeps its capsule height and radius.
namespace UnityEngine
{
	public class CharacterController : Collider
	{
		public float height = 2f;
		public float radius = 0.5f;
	}
}
