// Stand-in for the Unity engine's Particle (the engine is not here): a particle's position, velocity and remaining life in seconds.
namespace UnityEngine
{
	public struct Particle
	{
		public Vector3 position;
		public Vector3 velocity;
		public float energy;
	}
}
