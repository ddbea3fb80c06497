// Stand-in for the Unity engine's AnimationCurve (the engine is not here): a value over time, cubic between keys.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationCurve
	{
		private struct Key
		{
			public float time, value, inTangent, outTangent;

			public Key(float time, float value, float inTangent, float outTangent)
			{
				this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent;
			}
		}

		private List<Key> keys = new List<Key>();

		// From timeStart to timeEnd, flat at both ends.
		public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd)
		{
			AnimationCurve c = new AnimationCurve();
			c.keys.Add(new Key(timeStart, valueStart, 0f, 0f));
			c.keys.Add(new Key(timeEnd, valueEnd, 0f, 0f));
			return c;
		}

		// A straight line from timeStart to timeEnd.
		public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
		{
			float slope = timeEnd == timeStart ? 0f : (valueEnd - valueStart) / (timeEnd - timeStart);
			AnimationCurve c = new AnimationCurve();
			c.keys.Add(new Key(timeStart, valueStart, slope, slope));
			c.keys.Add(new Key(timeEnd, valueEnd, slope, slope));
			return c;
		}

		// Adds a key whose slope runs from the key before it to the key after it; returns its index,
		// or -1 when a key at that time is there already.
		public int AddKey(float time, float value)
		{
			int i = 0;
			while (i < keys.Count && keys[i].time < time)
				i++;
			if (i < keys.Count && keys[i].time == time)
				return -1;
			float slope = 0f;
			if (i > 0 && i < keys.Count)
				slope = (keys[i].value - keys[i - 1].value) / (keys[i].time - keys[i - 1].time);
			keys.Insert(i, new Key(time, value, slope, slope));
			return i;
		}

		// Held at the first and last keys' values outside them; 0 with no keys.
		public float Evaluate(float time)
		{
			if (keys.Count == 0)
				return 0f;
			if (time <= keys[0].time)
				return keys[0].value;
			if (time >= keys[keys.Count - 1].time)
				return keys[keys.Count - 1].value;
			int i = 1;
			while (keys[i].time < time)
				i++;
			Key a = keys[i - 1], b = keys[i];
			float dt = b.time - a.time;
			float s = (time - a.time) / dt, s2 = s * s, s3 = s2 * s;
			// Cubic Hermite between the two keys' values and slopes.
			return (2f * s3 - 3f * s2 + 1f) * a.value + (s3 - 2f * s2 + s) * dt * a.outTangent
				+ (-2f * s3 + 3f * s2) * b.value + (s3 - s2) * dt * b.inTangent;
		}
	}
}
