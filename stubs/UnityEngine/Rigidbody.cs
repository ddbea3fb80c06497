// Stand-in for the Unity engine's Rigidbody (the engine is not here): keeps its mass, drag, kinematic flag and velocity, and the position is the object's. A body that is not kinematic falls under gravity and is moved by its velocity each frame (Physics.Step); a force acts over the next step.
namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public float mass = 1f;
		public float angularDrag;
		public bool isKinematic;
		public Vector3 velocity;
		public bool useGravity = true;
		internal Vector3 force;

		public Vector3 position
		{
			get { return transform != null ? transform.position : Vector3.zero; }
			set { if (transform != null) transform.position = value; }
		}

		public void AddForce(Vector3 force)
		{
			this.force = this.force + force;
		}

		public void MovePosition(Vector3 position)
		{
			this.position = position;
		}

		public void WakeUp()
		{
		}
	}
}
