// Stand-in for the Unity engine's Mathf (the engine is not here): float maths helpers.
using System;

namespace UnityEngine
{
	public static class Mathf
	{
		public const float PI = (float)Math.PI;
		public const float Infinity = float.PositiveInfinity;
		public const float Epsilon = float.Epsilon;
		public const float Deg2Rad = PI / 180f;
		public const float Rad2Deg = 180f / PI;

		public static float Abs(float f) { return Math.Abs(f); }
		public static int Abs(int i) { return Math.Abs(i); }
		public static float Min(float a, float b) { return a < b ? a : b; }
		public static int Min(int a, int b) { return a < b ? a : b; }
		public static float Max(float a, float b) { return a > b ? a : b; }
		public static int Max(int a, int b) { return a > b ? a : b; }

		public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }
		public static int Clamp(int value, int min, int max) { return value < min ? min : value > max ? max : value; }
		public static float Clamp01(float value) { return Clamp(value, 0f, 1f); }

		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }

		public static float InverseLerp(float a, float b, float value)
		{
			return a == b ? 0f : Clamp01((value - a) / (b - a));
		}

		public static float MoveTowards(float current, float target, float maxDelta)
		{
			if (Math.Abs(target - current) <= maxDelta)
				return target;
			return current + Math.Sign(target - current) * maxDelta;
		}

		public static float Sin(float f) { return (float)Math.Sin(f); }
		public static float Cos(float f) { return (float)Math.Cos(f); }
		public static float Tan(float f) { return (float)Math.Tan(f); }
		public static float Atan2(float y, float x) { return (float)Math.Atan2(y, x); }
		public static float Sqrt(float f) { return (float)Math.Sqrt(f); }
		public static float Pow(float f, float p) { return (float)Math.Pow(f, p); }
		public static float Floor(float f) { return (float)Math.Floor(f); }
		public static float Ceil(float f) { return (float)Math.Ceiling(f); }
		public static float Round(float f) { return (float)Math.Round(f); }
		public static int FloorToInt(float f) { return (int)Math.Floor(f); }
		public static int CeilToInt(float f) { return (int)Math.Ceiling(f); }
		public static int RoundToInt(float f) { return (int)Math.Round(f); }
		public static float Sign(float f) { return f >= 0f ? 1f : -1f; }

		// Equal up to about a millionth of the larger value (or a millionth near zero).
		public static bool Approximately(float a, float b)
		{
			return Math.Abs(b - a) <= 1e-6f * Math.Max(1f, Math.Max(Math.Abs(a), Math.Abs(b)));
		}

		// t wrapped into [0, length).
		public static float Repeat(float t, float length) { return t - (float)Math.Floor(t / length) * length; }

		// t going from 0 up to length and back down again.
		public static float PingPong(float t, float length)
		{
			t = Repeat(t, length * 2f);
			return length - Math.Abs(t - length);
		}

		// A critically damped spring pulling current to target: it gets there in about smoothTime seconds
		// without passing it. velocity is carried between calls; maxSpeed caps the pull (at most maxSpeed * smoothTime away).
		public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime, float maxSpeed)
		{
			float dt = Time.deltaTime;
			if (smoothTime < 0.0001f)
				smoothTime = 0.0001f;
			double omega = 2.0 / smoothTime;
			// The spring starts at most maxSpeed * smoothTime from where it pulls to.
			double limit = maxSpeed * smoothTime;
			double x0 = current - target;
			if (x0 > limit) x0 = limit;
			if (x0 < -limit) x0 = -limit;
			double pull = current - x0;
			double v0 = currentVelocity;
			// x(t) = (x0 + (v0 + omega x0) t) e^(-omega t); v(t) is its derivative.
			double c = v0 + omega * x0;
			double e = Math.Exp(-omega * dt);
			double x = (x0 + c * dt) * e;
			double v = (v0 - omega * c * dt) * e;
			float result = (float)(pull + x);
			// Never pass the target.
			if ((target - current) * (target - result) < 0f)
			{
				result = target;
				v = 0.0;
			}
			currentVelocity = (float)v;
			return result;
		}
	}
}
