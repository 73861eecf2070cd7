// Plays Unity's part: builds the boot scene (PlayMovie handing on to a disabled LoadingFirst) and
// ticks frames until the program quits or the frame count given on the command line runs out.
using System;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		if (args.Length < 1)
		{
			Console.Error.WriteLine("usage: host <streaming assets folder> [frames]");
			return 2;
		}
		Application.streamingAssetsPath = System.IO.Path.GetFullPath(args[0]);
		int frames = args.Length > 1 ? int.Parse(args[1]) : int.MaxValue;
		GameObject boot = new GameObject("Boot");
		LoadingFirst loading = boot.AddComponent<LoadingFirst>();
		loading.enabled = false;
		boot.AddComponent<PlayMovie>()._begin = loading;
		for (int i = 0; i < frames && !EngineLoop.quitRequested; i++)
		{
			EngineLoop.Tick();
		}
		return LoadingFirst.errorMsg == null ? 0 : 1;
	}
}
