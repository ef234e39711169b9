using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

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
		Play(new RaceChoiceEvent(_race, race.Name), new ClassChoiceEvent(_class, playerClass.Name), new SetDungeonEvent(_dungeon, _dungeon.GetType().Name, false));
	}

	/// <summary>
	/// The normal hub behind the login panel, on a save server stand-in that keeps nothing yet: new
	/// profiles made as the profile panel's Create posts them, then the last one loaded as its Load
	/// button posts it.
	/// </summary>
	public static void StartProfile(params string[] _names)
	{
		StopSaveServer();
		StartSaveServer();
		StartKingdom(false);
		foreach (string name in _names)
		{
			Post(new CreateNewProfileEvent(name), 60);
		}
		Post(new LoadProfileEvent(_names.Last()), 60);
	}

	/// <summary>
	/// Posts the choices as the hub's buttons do, then GoPlayEvent, and runs up to the generated
	/// level; false if it never came.
	/// </summary>
	public static bool Play(params GameEvent[] _choices)
	{
		foreach (GameEvent choice in _choices)
		{
			Post(choice);
		}
		Post(new GoPlayEvent());
		bool reached = RunUntil(InGameplay, 300);
		Run(30);
		return reached;
	}

	/// <summary>
	/// GameplayScene with its level generated.
	/// </summary>
	public static bool InGameplay()
	{
		return Application.loadedLevelName == Scenes.Gameplay && GameManager.gridManager != null && GameManager.gridManager.CurrentGrid != null;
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

	/// <summary>
	/// Prints the faults to the test's output, then asserts there are none.
	/// </summary>
	public static void AssertClean(ITestOutputHelper _output)
	{
		foreach (string fault in Faults())
		{
			_output.WriteLine(fault);
		}
		Assert.Empty(Faults());
	}

	public static T Find<T>() where T : Component
	{
		return PlayerLoop.FindAll<T>().LastOrDefault();
	}

	/// <summary>
	/// The last live text button showing the text.
	/// </summary>
	public static TextButton Button(string _text)
	{
		return PlayerLoop.FindAll<TextButton>().Last(_b => _b.Text == _text);
	}

	/// <summary>
	/// A mouse event on a button as the game passes it on, then a few frames.
	/// </summary>
	public static void Click(ButtonBase _button, MouseEventType _mouseEvent = MouseEventType.mouseClick, int _frames = 3)
	{
		_button.FireEvent(_mouseEvent);
		Run(_frames);
	}

	/// <summary>
	/// A click on a cell as InterfaceManager posts it: the mouse over it, then the click on it.
	/// </summary>
	public static void Click(GridPos _pos)
	{
		Post(new MouseOverGridEvent(_pos));
		Post(new GridClickEvent(_pos), 10);
	}

	public static PlayerObject Player
	{
		get { return GameManager.player; }
	}

	public static GridLevel Grid
	{
		get { return GameManager.gridManager.CurrentGrid; }
	}

	public static IEnumerable<GridPos> Cells(GridLevel _grid)
	{
		for (int x = 0; x < _grid.xBlocks; x++)
		{
			for (int y = 0; y < _grid.yBlocks; y++)
			{
				yield return new GridPos(x, y);
			}
		}
	}

	/// <summary>
	/// The revealed cell nearest the player where an item or enemy may go.
	/// </summary>
	public static GridPos FreeCellNearPlayer()
	{
		GridPos best = new GridPos(-1, -1);
		int bestDistance = int.MaxValue;
		foreach (GridPos cell in Cells(Grid))
		{
			int distance = Math.Max(Math.Abs(cell.x - Player.GridPosX), Math.Abs(cell.y - Player.GridPosY));
			if (distance < bestDistance && Grid.IsRevealed(cell.x, cell.y) && Grid.IsClear(cell.x, cell.y) && Grid.AllowsItems(cell.x, cell.y))
			{
				best = cell;
				bestDistance = distance;
			}
		}
		return best;
	}

	/// <summary>
	/// The current level's boss, left at one health and below the player's level, then attacked as
	/// a click on it does.
	/// </summary>
	public static void BeatTheBoss()
	{
		GridPos at = Cells(Grid).First(_p => Grid.IsEnemy(_p.x, _p.y) && Grid.GetEnemy(_p.x, _p.y).IsBoss);
		EnemyBase boss = Grid.GetEnemy(at.x, at.y);
		boss.Health = 1;
		boss.Level = 0;
		Post(new AttackEvent(Player, boss), 10);
	}

	/// <summary>
	/// As a drag from the inventory onto the convert bag does.
	/// </summary>
	public static void Convert(InventoryItem _item)
	{
		Post(new InventoryBeginClickItemEvent(null, null, _item));
		Post(new ConvertButtonDragReleaseEvent(null));
	}

	/// <summary>
	/// The save server stand-in's answer to a form, asked as the game asks it (user "": nobody is
	/// logged in).
	/// </summary>
	public static string Ask(string _page, string _action, string _profileName)
	{
		WWWForm form = new WWWForm();
		form.AddField("user", "");
		form.AddField("action", _action);
		form.AddField("profileName", _profileName);
		return new WWW("http://www.game-saves.example/" + _page, form).text;
	}

	/// <summary>
	/// The profile's kingdom as the save server stand-in stored it.
	/// </summary>
	public static SaveData Saved(string _profile)
	{
		return new FileIO().DeserializeObject(Ask("SaveLoad.php", "load", _profile));
	}
}
