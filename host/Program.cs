// Plays Unity's part: builds the boot scene and ticks frames until the program quits or the
// frame count given on the command line runs out.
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
		new GameObject("Boot");
		for (int i = 0; i < frames && !EngineLoop.quitRequested; i++)
		{
			EngineLoop.Tick();
		}
		return 0;
	}
}
