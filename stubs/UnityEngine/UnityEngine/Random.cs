// Stand-in for Unity's UnityEngine.Random: a seedable pseudo-random generator.
using System;

namespace UnityEngine
{
	public sealed class Random
	{
		[Serializable]
		public struct State { internal int s0; internal long calls; }

		static System.Random s_Rng = new System.Random(Environment.TickCount);
		static int s_Seed = Environment.TickCount;
		static long s_Calls;

		static double Next() { s_Calls++; return s_Rng.NextDouble(); }

		public static void InitState(int seed) { s_Seed = seed; s_Rng = new System.Random(seed); s_Calls = 0; }
		[Obsolete] public static int seed { get { return s_Seed; } set { InitState(value); } }
		public static State state
		{
			get { return new State { s0 = s_Seed, calls = s_Calls }; }
			set { InitState(value.s0); for (long i = 0; i < value.calls; i++) Next(); }
		}

		public static float value { get { return (float)Next(); } }
		public static float Range(float min, float max) { return min + (float)Next() * (max - min); }
		public static int Range(int min, int max)
		{
			if (min >= max) return min;
			return min + (int)Math.Floor(Next() * ((long)max - min));
		}
		public static Vector2 insideUnitCircle
		{
			get { double a = Next() * Math.PI * 2, r = Math.Sqrt(Next()); return new Vector2((float)(Math.Cos(a) * r), (float)(Math.Sin(a) * r)); }
		}
		public static Vector3 onUnitSphere
		{
			get
			{
				double z = Next() * 2 - 1, a = Next() * Math.PI * 2, r = Math.Sqrt(1 - z * z);
				return new Vector3((float)(r * Math.Cos(a)), (float)(r * Math.Sin(a)), (float)z);
			}
		}
		public static Vector3 insideUnitSphere { get { return onUnitSphere * (float)Math.Pow(Next(), 1.0 / 3.0); } }
		public static Quaternion rotation { get { return Quaternion.Euler(value * 360f, value * 360f, value * 360f); } }
		public static Quaternion rotationUniform { get { return rotation; } }
		public static Color ColorHSV() { return ColorHSV(0f, 1f, 0f, 1f, 0f, 1f, 1f, 1f); }
		public static Color ColorHSV(float hueMin, float hueMax) { return ColorHSV(hueMin, hueMax, 0f, 1f, 0f, 1f, 1f, 1f); }
		public static Color ColorHSV(float hueMin, float hueMax, float saturationMin, float saturationMax, float valueMin, float valueMax, float alphaMin = 1f, float alphaMax = 1f)
		{
			Color c = Color.HSVToRGB(Mathf.Lerp(hueMin, hueMax, value), Mathf.Lerp(saturationMin, saturationMax, value), Mathf.Lerp(valueMin, valueMax, value), true);
			c.a = Mathf.Lerp(alphaMin, alphaMax, value);
			return c;
		}
	}
}
