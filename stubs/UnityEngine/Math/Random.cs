// Stand-in for the Unity engine (UnityEngine): only what the game's scripts use.
using System.Threading;

namespace UnityEngine
{
	/// <summary>Random numbers with Unity's ranges: ints exclude max, floats include both ends.</summary>
	public static class Random
	{
		static readonly ThreadLocal<System.Random> source = new ThreadLocal<System.Random>(() => new System.Random());

		/// <summary>Starts this thread's sequence again from the seed.</summary>
		public static void InitState(int seed)
		{
			source.Value = new System.Random(seed);
		}

		/// <summary>An int in [min, max); min when they are equal; in (max, min] when max is below min.</summary>
		public static int Range(int min, int max)
		{
			if (min < max)
			{
				return source.Value.Next(min, max);
			}
			if (min == max)
			{
				return min;
			}
			return min - source.Value.Next(0, min - max);
		}

		/// <summary>A float in [min, max], both ends included.</summary>
		public static float Range(float min, float max)
		{
			// 2^24 + 1 evenly spaced steps from 0 to 1, both included.
			float t = source.Value.Next(0, (1 << 24) + 1) / (float)(1 << 24);
			return min + (max - min) * t;
		}
	}
}
