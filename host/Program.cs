using System;
using System.Threading;
using UnityEngine;

/// <summary>
/// Usage: Host [--demo] [frames]. Runs frames at a fixed step until Application.Quit, or until the
/// given number of frames has run; without a count the frames keep real time.
/// </summary>
public static class Program
{
	public const float Step = 1f / 30f;

	public static int Main(string[] _args)
	{
		bool demo = false;
		int frames = -1;
		foreach (string arg in _args)
		{
			if (arg == "--demo")
			{
				demo = true;
			}
			else if (!int.TryParse(arg, out frames))
			{
				Console.Error.WriteLine("usage: Host [--demo] [frames]");
				return 2;
			}
		}

		Scenes.Start(demo);
		int frame = 0;
		for (; frames < 0 || frame < frames; frame++)
		{
			PlayerLoop.Frame(Step);
			if (PlayerLoop.QuitRequested)
			{
				break;
			}
			if (frames < 0)
			{
				Thread.Sleep((int)(Step * 1000));
			}
		}
		Console.WriteLine("Ran " + frame + " frames; " + PlayerLoop.Exceptions.Count + " exceptions");
		return PlayerLoop.Exceptions.Count == 0 ? 0 : 1;
	}
}
