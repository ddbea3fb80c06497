// Stand-in for the Unity engine's Random (the engine is not here): random numbers.
namespace UnityEngine
{
	public static class Random
	{
		private static System.Random rng = new System.Random();

		// The engine's seed: setting it starts the same sequence again.
		public static int seed { set { rng = new System.Random(value); } }

		// A float in [0, 1], both ends included.
		public static float value { get { return rng.Next(0x1000000 + 1) / (float)0x1000000; } }

		// A float in [min, max], both ends included.
		public static float Range(float min, float max) { return min + (max - min) * value; }

		// An int in [min, max): max is never returned (min when the range is empty).
		public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
	}
}
