// Plays Unity's part: builds the boot scene (PlayMovie handing on to a disabled LoadingFirst, and,
// given the app package, the first-run unpack panel) and ticks frames until the program quits, the
// first load fails or the frame count given on the command line runs out.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static int Main(string[] args)
	{
		if (args.Length < 1)
		{
			Console.Error.WriteLine("usage: host <streaming assets folder> [frames] [app package]");
			return 2;
		}
		int frames = int.MaxValue;
		string package = null;
		foreach (string arg in args.Skip(1))
		{
			int n;
			if (int.TryParse(arg, out n))
			{
				frames = n;
			}
			else
			{
				package = Path.GetFullPath(arg);
			}
		}
		Boot(Path.GetFullPath(args[0]), package);
		for (int i = 0; i < frames && !EngineLoop.quitRequested && LoadingFirst.errorMsg == null; i++)
		{
			EngineLoop.Tick();
		}
		return LoadingFirst.errorMsg == null ? 0 : 1;
	}

	/// <summary>
	/// The boot scene. With the app package (the zip holding assets/pkg.7z, as on the phone) it is
	/// the data path, and the unpack panel waits, disabled, as LoadingFirst.decomper.
	/// </summary>
	public static LoadingFirst Boot(string streamingAssets, string package)
	{
		Application.streamingAssetsPath = streamingAssets;
		GameObject boot = new GameObject("Boot");
		LoadingFirst loading = boot.AddComponent<LoadingFirst>();
		loading.enabled = false;
		if (package != null)
		{
			Application.dataPath = package;
			AppDataDecomper decomper = new GameObject("Decomper").AddComponent<AppDataDecomper>();
			decomper.enabled = false;
			decomper.lb = new GameObject("Tips").AddComponent<Text>();
			decomper.slider = new GameObject("Progress").AddComponent<Slider>();
			decomper.progress1 = new GameObject("Progress1");
			loading.decomper = decomper;
		}
		boot.AddComponent<PlayMovie>()._begin = loading;
		return loading;
	}
}
