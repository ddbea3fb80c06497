// Stand-in for the Unity engine's RaycastHit (the engine is not here): what a raycast hit and where.
namespace UnityEngine
{
	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;

		public Transform transform { get { return collider != null ? collider.transform : null; } }
	}
}
