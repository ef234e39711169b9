// Stand-in for the game's save server: SaveLoad.php, SaveLoadRunData.php and SaveStatsData.php.
// A plain HTTP server on 127.0.0.1 that the game reaches through the http_proxy setting; it keeps
// what the game posts, per user and profile, for as long as it runs, and answers in the form
// FileIO parses.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

public class SaveServer
{
	private readonly Dictionary<string, SortedDictionary<string, string>> saves = new Dictionary<string, SortedDictionary<string, string>>();
	private readonly Dictionary<string, List<string>> runs = new Dictionary<string, List<string>>();
	private readonly List<string> stats = new List<string>();
	private WebApplication app;

	public static void Main(string[] _args)
	{
		int port = _args.Length > 0 ? int.Parse(_args[0]) : 8088;
		SaveServer server = new SaveServer();
		server.Start(port);
		Console.WriteLine("Save server on http://127.0.0.1:" + port + "/ (point http_proxy at it)");
		server.app.WaitForShutdown();
	}

	public void Start(int _port)
	{
		WebApplicationBuilder builder = WebApplication.CreateBuilder();
		builder.Logging.ClearProviders();
		app = builder.Build();
		app.Urls.Add("http://127.0.0.1:" + _port);
		app.MapPost("/SaveLoad.php", (Func<HttpRequest, Task<string>>)(async _request => SaveLoad(await _request.ReadFormAsync())));
		app.MapPost("/SaveLoadRunData.php", (Func<HttpRequest, Task<string>>)(async _request => SaveLoadRunData(await _request.ReadFormAsync())));
		app.MapPost("/SaveStatsData.php", (Func<HttpRequest, Task<string>>)(async _request => SaveStat(await _request.ReadFormAsync())));
		app.StartAsync().Wait();
	}

	public void Stop()
	{
		app.StopAsync().Wait();
		((IDisposable)app).Dispose();
	}

	private string SaveLoad(IFormCollection _form)
	{
		lock (saves)
		{
			string user = _form["user"].ToString();
			if (!saves.ContainsKey(user))
			{
				saves[user] = new SortedDictionary<string, string>();
			}
			SortedDictionary<string, string> profiles = saves[user];
			string profileName = _form["profileName"].ToString();
			switch ((string)_form["action"])
			{
			case "save":
				profiles[profileName] = _form["saveData"].ToString();
				return "success";
			case "load":
				return profiles.ContainsKey(profileName) ? profiles[profileName] : "";
			case "profileList":
				// The "default" slot holds the name of the profile last used, not a profile.
				return string.Join("<br>", profiles.Keys.Where(_name => _name != "default"));
			case "del":
				profiles.Remove(profileName);
				return "success";
			default:
				return "error: unknown action";
			}
		}
	}

	private string SaveLoadRunData(IFormCollection _form)
	{
		lock (runs)
		{
			string key = _form["user"] + "/" + _form["profileName"];
			if (!runs.ContainsKey(key))
			{
				runs[key] = new List<string>();
			}
			switch ((string)_form["action"])
			{
			case "save_run":
				StringBuilder run = new StringBuilder();
				run.Append("TIME:").Append(_form["run_time"]).Append('\n');
				run.Append("BADGES:").Append(_form["run_badges"]).Append('\n');
				run.Append("CLASS:").Append(_form["class_type"]).Append('\n');
				run.Append("RACE:").Append(_form["race_type"]).Append('\n');
				run.Append("DUNGEON:").Append(_form["dungeon_type"]).Append('\n');
				run.Append("VICTORY:").Append(_form["run_victory"]).Append('\n');
				run.Append("ESCAPE:").Append(_form["run_escape"]).Append('\n');
				run.Append("UPLOADED:True\n");
				run.Append("RUNGUID:").Append(_form["run_guid"]).Append('\n');
				runs[key].Add(run.ToString());
				return "success";
			case "load_runs":
				return string.Join("", runs[key].Select(_run => "NEWLINE\n" + _run));
			default:
				return "error: unknown action";
			}
		}
	}

	private string SaveStat(IFormCollection _form)
	{
		lock (stats)
		{
			stats.Add(_form["stat_action"] + ": " + _form["stat_info"]);
			return "success";
		}
	}
}
