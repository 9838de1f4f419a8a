// Stand-in for the Unity engine: float maths.
using System;

namespace UnityEngine
{
	public static class Mathf
	{
		public const float PI = (float)Math.PI;
		public const float Deg2Rad = PI * 2 / 360;
		public const float Rad2Deg = 360 / (PI * 2);

		public static float Abs(float f) { return Math.Abs(f); }
		// Compared as the engine does, so a NaN first argument gives the second one.
		public static float Min(float a, float b) { return a < b ? a : b; }
		public static int Min(int a, int b) { return a < b ? a : b; }
		public static float Max(float a, float b) { return a > b ? a : b; }
		public static int Max(int a, int b) { return a > b ? a : b; }

		public static float Clamp(float value, float min, float max)
		{
			if (value < min) {
				return min;
			}
			if (value > max) {
				return max;
			}
			return value;
		}

		public static float Sqrt(float f) { return (float)Math.Sqrt(f); }
		public static float Sin(float f) { return (float)Math.Sin(f); }
		public static float Cos(float f) { return (float)Math.Cos(f); }
		public static float Tan(float f) { return (float)Math.Tan(f); }
		public static float Atan2(float y, float x) { return (float)Math.Atan2(y, x); }
		// 1 for zero, as the engine.
		public static float Sign(float f) { return f >= 0 ? 1 : -1; }
		// Halves go to the even neighbour (Math.Round), as the engine.
		public static float Round(float f) { return (float)Math.Round(f); }
	}
}
