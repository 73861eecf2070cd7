// Stand-in for the Java classes com.unity3d.player.UnityPlayer and the app's Activity, which have no device here.
using UnityEngine;

namespace JavaSide.com.unity3d.player
{
	public class UnityPlayer
	{
		public static Activity currentActivity { get; } = new Activity();
	}

	public class Activity
	{
		public object getApplicationContext()
		{
			return this;
		}

		/// <summary>The app's only activity ends: the app quits.</summary>
		public void finish()
		{
			Application.Quit();
		}
	}
}
