// Stand-in for the game's Java plug-in class com.peldavex.warx.NAPI (the Android side of NativeExtension), which has no device here: it answers from this machine.
using System.Globalization;
using System.IO;
using UnityEngine;

namespace JavaSide.com.peldavex.warx
{
	/// <summary>The methods with an answer here; the others are accepted and give their type's default.</summary>
	public class NAPI
	{
		/// <summary>There is no screen: the movie counts as played at once and the listener hears so.</summary>
		public static void playMovie(string fileName, bool canSkip, AndroidJavaProxy listener)
		{
			listener.Invoke("callback", new object[] { fileName });
		}

		public static string getLanguage()
		{
			return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
		}

		public static string getCountry()
		{
			return RegionInfo.CurrentRegion.TwoLetterISORegionName;
		}

		public static string getSerial()
		{
			return System.Environment.MachineName;
		}

		public static int getDiskFreeSizeMB()
		{
			return (int)(new DriveInfo(Path.GetFullPath(Application.persistentDataPath)).AvailableFreeSpace / (1024 * 1024));
		}
	}
}
