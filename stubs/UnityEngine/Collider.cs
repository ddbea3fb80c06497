// Stand-in for the Unity engine's colliders (the engine is not here): a box around the transform
// (BoxCollider's center and size, scaled), used by Physics raycasts.
namespace UnityEngine {
	public class Collider : Component {
		public bool enabled = true;
		public bool isTrigger;
		public Vector3 center;
		public Vector3 size = Vector3.one;
		public Rigidbody attachedRigidbody { get { return rigidbody; } }

		public Bounds bounds {
			get {
				Vector3 s = transform.lossyScale;
				return new Bounds(transform.TransformPoint(center), new Vector3(Mathf.Abs(size.x * s.x), Mathf.Abs(size.y * s.y), Mathf.Abs(size.z * s.z)));
			}
		}
		public bool Raycast(Ray ray, out RaycastHit hit, float distance) {
			hit = new RaycastHit();
			float d;
			if (!enabled || !bounds.IntersectRay(ray, out d) || d > distance) return false;
			hit.collider = this;
			hit.distance = d;
			hit.point = ray.GetPoint(d);
			return true;
		}
	}

	public class BoxCollider : Collider {}
	public class SphereCollider : Collider {
		public float radius { get { return size.x / 2f; } set { size = new Vector3(value * 2f, value * 2f, value * 2f); } }
	}
	public class MeshCollider : Collider {}
}
