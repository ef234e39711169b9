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
	/// <summary>
	/// A free port, so that test runs side by side don't meet.
	/// </summary>
	public static readonly int SaveServerPort = FreePort();

	/// <summary>
	/// The save server's stand-in, reached as a run reaches it: through the proxy setting.
	/// </summary>
	public static SaveServer saveServer;

	static Harness()
	{
		System.Net.Http.HttpClient.DefaultProxy = new System.Net.WebProxy("http://127.0.0.1:" + SaveServerPort);
		StartSaveServer();
	}

	public static void StartSaveServer()
	{
		saveServer = new SaveServer();
		saveServer.Start(SaveServerPort);
	}

	public static void StopSaveServer()
	{
		saveServer.Stop();
	}

	private static int FreePort()
	{
		System.Net.Sockets.TcpListener listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
		listener.Start();
		int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return port;
	}

	public static void StartKingdom(bool _demo)
	{
		PlayerLoop.Reset();
		// A new program run: the statics start as they were loaded.
		KingdomManager.demoMode = false;
		UnityEngine.Random.seed = 1;
		Scenes.Start(_demo);
		Run(5);
	}

	/// <summary>
	/// From the demo hub, as its buttons do: a race, a class and a dungeon, then GoPlayEvent, up to
	/// the generated first level of GameplayScene.
	/// </summary>
	public static void StartRun(Type _race, Type _class, DungeonBuilderBase _dungeon)
	{
		StartKingdom(true);
		PlayerRace race = (PlayerRace)InstanceBuilder.Build(_race);
		PlayerClass playerClass = (PlayerClass)InstanceBuilder.Build(_class);
		Post(new RaceChoiceEvent(_race, race.Name));
		Post(new ClassChoiceEvent(_class, playerClass.Name));
		Post(new SetDungeonEvent(_dungeon, _dungeon.GetType().Name, false));
		Post(new GoPlayEvent());
		RunUntil(() => Application.loadedLevelName == Scenes.Gameplay && GameManager.gridManager != null && GameManager.gridManager.CurrentGrid != null, 300);
		Run(30);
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
