// Stand-in for the Unity engine's Physics (the engine is not here): raycasts against the colliders'
// boxes; collisions are not simulated.
using System.Collections.Generic;

namespace UnityEngine {
	public static class Physics {
		public const int DefaultRaycastLayers = ~4;

		public static RaycastHit[] RaycastAll(Ray ray, float distance, int layerMask) {
			List<RaycastHit> hits = new List<RaycastHit>();
			foreach (Object o in Object.FindObjectsOfType(typeof(Collider))) {
				Collider c = (Collider)o;
				RaycastHit hit;
				if ((layerMask & (1 << c.gameObject.layer)) != 0 && c.Raycast(ray, out hit, distance)) hits.Add(hit);
			}
			hits.Sort((a, b) => a.distance.CompareTo(b.distance));
			return hits.ToArray();
		}
		public static RaycastHit[] RaycastAll(Ray ray, float distance) { return RaycastAll(ray, distance, DefaultRaycastLayers); }
		public static RaycastHit[] RaycastAll(Ray ray) { return RaycastAll(ray, Mathf.Infinity); }
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance, int layerMask) {
			RaycastHit[] hits = RaycastAll(ray, distance, layerMask);
			hit = hits.Length > 0 ? hits[0] : new RaycastHit();
			return hits.Length > 0;
		}
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance) { return Raycast(ray, out hit, distance, DefaultRaycastLayers); }
		public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray, out hit, Mathf.Infinity); }

		public static void IgnoreCollision(Collider a, Collider b, bool ignore) {}
		public static void IgnoreCollision(Collider a, Collider b) {}
		public static void IgnoreLayerCollision(int a, int b, bool ignore) {}
		public static void IgnoreLayerCollision(int a, int b) {}
	}
}
