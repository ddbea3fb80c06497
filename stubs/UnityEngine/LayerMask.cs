// Stand-in for the Unity engine's LayerMask (the engine is not here): a bit mask of layers; layer names other than the engine's own get numbers from 8 up in the order they are asked for.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct LayerMask
	{
		public int value;

		private static Dictionary<string, int> layers = new Dictionary<string, int>
		{
			{ "Default", 0 }, { "TransparentFX", 1 }, { "Ignore Raycast", 2 }, { "Water", 4 }
		};
		private static int nextLayer = 8;

		public static implicit operator int(LayerMask mask)
		{
			return mask.value;
		}

		public static implicit operator LayerMask(int value)
		{
			LayerMask mask;
			mask.value = value;
			return mask;
		}

		public static int NameToLayer(string layerName)
		{
			int layer;
			if (layers.TryGetValue(layerName, out layer)) return layer;
			if (nextLayer > 31) return -1;
			layer = nextLayer++;
			layers[layerName] = layer;
			return layer;
		}
	}
}
