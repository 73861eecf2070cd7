// Stand-in for the Unity engine (UnityEngine): only what the game's scripts use. Paths default to folders under the temp directory and can be set by the host or tests.
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		static string s_Root = Path.Combine(Path.GetTempPath(), "unity-standin");
		static string s_DataPath;
		static string s_StreamingAssetsPath;
		static string s_PersistentDataPath;

		static string Folder(ref string field, string sub)
		{
			if (field == null)
			{
				field = Path.Combine(s_Root, sub);
				Directory.CreateDirectory(field);
			}
			return field;
		}

		public static bool isPlaying
		{
			get { return true; }
		}

		public static string dataPath
		{
			get { return Folder(ref s_DataPath, "Data"); }
			set { s_DataPath = value; }
		}

		public static string streamingAssetsPath
		{
			get { return Folder(ref s_StreamingAssetsPath, "StreamingAssets"); }
			set { s_StreamingAssetsPath = value; }
		}

		public static string persistentDataPath
		{
			get { return Folder(ref s_PersistentDataPath, "Persistent"); }
			set { s_PersistentDataPath = value; }
		}

		public static string version { get; set; } = "1.0.0";

		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

		public static void Quit()
		{
			EngineLoop.quitRequested = true;
		}
	}
}
