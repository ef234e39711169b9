using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the game as the host does: scenes set up by host/'s Scenes, frames at the host's step.
/// </summary>
public static class Harness
{
	public static void StartKingdom(bool _demo)
	{
		PlayerLoop.Reset();
		// A new program run: the statics start as they were loaded.
		KingdomManager.demoMode = false;
		UnityEngine.Random.seed = 1;
		Scenes.Start(_demo);
		Run(5);
	}

	public static void Run(int _frames)
	{
		for (int i = 0; i < _frames; i++)
		{
			PlayerLoop.Frame(Program.Step);
		}
	}

	/// <summary>
	/// Runs frames until the condition holds; false if it never did within the frames given.
	/// </summary>
	public static bool RunUntil(Func<bool> _condition, int _maxFrames = 600)
	{
		for (int i = 0; i < _maxFrames; i++)
		{
			if (_condition())
			{
				return true;
			}
			PlayerLoop.Frame(Program.Step);
		}
		return _condition();
	}

	/// <summary>
	/// Posts an event as a button would, then runs a few frames.
	/// </summary>
	public static void Post(GameEvent _event, int _frames = 3)
	{
		EventManager.AddEvent(_event);
		Run(_frames);
	}

	/// <summary>
	/// What went wrong so far: exceptions thrown by callbacks and the crashes EventManager reported.
	/// </summary>
	public static List<string> Faults()
	{
		List<string> faults = PlayerLoop.Exceptions.Select(_e => _e.ToString()).ToList();
		foreach (SaveStatEvent stat in EventManager.GetProcessessedEventsByType(typeof(SaveStatEvent)))
		{
			if (stat.action == "Crash")
			{
				faults.Add(stat.info);
			}
		}
		return faults;
	}

	public static T Find<T>() where T : Component
	{
		return PlayerLoop.FindAll<T>().LastOrDefault();
	}
}
