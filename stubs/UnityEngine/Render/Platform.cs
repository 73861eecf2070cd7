// Stand-in for the Unity engine (UnityEngine): device and settings holders (Handheld, SystemInfo, QualitySettings, RenderSettings, AudioListener) with plain values.

namespace UnityEngine
{
	public enum FullScreenMovieControlMode
	{
		Full = 0,
		Minimal = 1,
		CancelOnInput = 2,
		Hidden = 3
	}

	public enum NetworkReachability
	{
		NotReachable = 0,
		ReachableViaCarrierDataNetwork = 1,
		ReachableViaLocalAreaNetwork = 2
	}

	public enum FogMode
	{
		Linear = 1,
		Exponential = 2,
		ExponentialSquared = 3
	}

	public static class Handheld
	{
		/// <summary>There is no screen to play on: the movie counts as played at once.</summary>
		public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode)
		{
			return true;
		}
	}

	/// <summary>Plain values describing this machine; tests may set them.</summary>
	public static class SystemInfo
	{
		public static string deviceModel { get; set; } = "Stand-in device";

		public static string operatingSystem { get; set; } = System.Runtime.InteropServices.RuntimeInformation.OSDescription;
	}

	public static class QualitySettings
	{
		static int s_Level;

		public static void SetQualityLevel(int index, bool applyExpensiveChanges = true)
		{
			s_Level = index;
		}

		public static int GetQualityLevel()
		{
			return s_Level;
		}
	}

	/// <summary>Scene fog settings: stored only.</summary>
	public static class RenderSettings
	{
		public static bool fog { get; set; }
		public static Color fogColor { get; set; } = new Color(0.5f, 0.5f, 0.5f, 1f);
		public static FogMode fogMode { get; set; } = FogMode.ExponentialSquared;
		public static float fogStartDistance { get; set; } = 0f;
		public static float fogEndDistance { get; set; } = 300f;
	}

	/// <summary>There is no sound here; pause is only stored.</summary>
	public sealed class AudioListener : Behaviour
	{
		public static bool pause { get; set; }
	}
}
