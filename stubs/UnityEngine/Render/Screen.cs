// Stand-in for the Unity engine (UnityEngine): the screen size, settable by tests and the host.

namespace UnityEngine
{
	/// <summary>Test/host setters: Screen.width and Screen.height (default 1280 x 720).</summary>
	public static class Screen
	{
		public static int width { get; set; } = 1280;

		public static int height { get; set; } = 720;
	}
}
