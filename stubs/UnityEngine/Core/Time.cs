// Stand-in for the Unity engine (UnityEngine): only what the game's scripts use. Frame time, advanced by EngineLoop.Tick.
namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }

		public static float time { get; internal set; }

		// Advances by the frame time given to each tick (not the wall clock), so runs are repeatable.
		public static float realtimeSinceStartup { get; internal set; }

		public static int frameCount { get; internal set; }

		// Scales deltaTime and time (so WaitForSeconds too); 0 pauses them. realtimeSinceStartup is not scaled.
		public static float timeScale { get; set; } = 1f;
	}
}
