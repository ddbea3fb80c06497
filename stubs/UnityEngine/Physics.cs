// Stand-in for the Unity engine's Physics (the engine is not here): raycasts against the colliders'
// boxes; bodies that are not kinematic fall and move (Step), and entering a collider's box calls
// OnTriggerEnter (a trigger) or OnCollisionEnter (a solid one, which stops the body) on both objects.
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
		public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);
		static readonly HashSet<int> ignoredLayers = new HashSet<int>();
		static readonly Dictionary<Rigidbody, List<Collider>> touching = new Dictionary<Rigidbody, List<Collider>>();

		public static void IgnoreLayerCollision(int a, int b, bool ignore) {
			if (ignore) { ignoredLayers.Add(a * 32 + b); ignoredLayers.Add(b * 32 + a); }
			else { ignoredLayers.Remove(a * 32 + b); ignoredLayers.Remove(b * 32 + a); }
		}
		public static void IgnoreLayerCollision(int a, int b) { IgnoreLayerCollision(a, b, true); }

		// One step of dt seconds: each falling body gains gravity and its forces (over the step), moves,
		// and meets the colliders that its box newly overlaps.
		internal static void Step(float dt) {
			if (dt <= 0f) return;
			foreach (Rigidbody gone in new List<Rigidbody>(touching.Keys)) if (gone.destroyed) touching.Remove(gone);
			foreach (Object o in Object.FindObjectsOfType(typeof(Rigidbody))) {
				Rigidbody body = (Rigidbody)o;
				// A kinematic body is moved by scripts only: it keeps no speed of its own to fall with later.
				if (body.isKinematic) { body.velocity = Vector3.zero; continue; }
				body.velocity = body.velocity + ((body.mass > 0f ? body.force / body.mass : Vector3.zero) + (body.useGravity ? gravity : Vector3.zero)) * dt;
				body.force = Vector3.zero;
				Vector3 from = body.position;
				body.position = from + body.velocity * dt;
				Vector3 at = body.position;
				Collider own = body.collider;
				if (own == null || !own.enabled) continue;
				List<Collider> before;
				if (!touching.TryGetValue(body, out before)) before = new List<Collider>();
				List<Collider> now = new List<Collider>();
				foreach (Object c in Object.FindObjectsOfType(typeof(Collider))) {
					Collider other = (Collider)c;
					if (other == own || !other.enabled || other.transform.IsChildOf(body.transform) || ignoredLayers.Contains(other.gameObject.layer * 32 + own.gameObject.layer)) continue;
					if (Overlap(own.bounds, other.bounds)) now.Add(other);
				}
				touching[body] = now;
				foreach (Collider other in now) {
					if (before.Contains(other)) continue;
					if (own.isTrigger || other.isTrigger) {
						Send(other.gameObject, "OnTriggerEnter", own);
						Send(own.gameObject, "OnTriggerEnter", other);
					} else {
						body.position = from;
						body.velocity = Vector3.zero;
						Send(other.gameObject, "OnCollisionEnter", new Collision());
						Send(own.gameObject, "OnCollisionEnter", new Collision());
					}
					// A body that a script removed or moved meets nothing more in this step.
					if (body.destroyed || body.position != at) break;
				}
			}
		}

		static bool Overlap(Bounds a, Bounds b) {
			return a.min.x <= b.max.x && b.min.x <= a.max.x && a.min.y <= b.max.y && b.min.y <= a.max.y && a.min.z <= b.max.z && b.min.z <= a.max.z;
		}
		static void Send(GameObject go, string message, object arg) {
			foreach (Component c in go.components.ToArray()) if (c is MonoBehaviour && !c.destroyed) Engine.Call(c, message, arg);
		}
	}
}
