// Stand-in for the Unity engine's Rigidbody (the engine is not here): keeps its mass, drag, kinematic flag and velocity; a force changes the velocity, and the position is the object's. Nothing is simulated.
namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public float mass = 1f;
		public float angularDrag;
		public bool isKinematic;
		public Vector3 velocity;

		public Vector3 position
		{
			get { return transform != null ? transform.position : Vector3.zero; }
			set { if (transform != null) transform.position = value; }
		}

		public void AddForce(Vector3 force)
		{
			if (mass > 0f) velocity = velocity + force / mass;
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
