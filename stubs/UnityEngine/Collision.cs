// Stand-in for the Unity engine's Collision (the engine is not here): what a script's
// OnCollisionEnter receives; collisions are not simulated, so nothing sends one.
namespace UnityEngine {
	public class Collision {}
}
