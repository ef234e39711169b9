/*
 * Drives the hub's profile flows by posting game events through Harness, then checks the carrier,
 * the kingdom, the panels on screen and what Harness.Ask or Harness.Saved read back from the save
 * server. The flows covered are login, profile creation, listing, switching and deletion, kingdom
 * save and load, run upload, logout and quit. Each test starts its own kingdom or profile and ends
 * with Harness.AssertClean on the test output. The failure test stops the shared save server and
 * restarts it in a finally block, so later tests find it listening on Harness.SaveServerPort
 * again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Logging;
using Xunit;
using Xunit.Abstractions;
using UnityEngine;

/// <summary>
/// The hub's profile jobs behind the login panel: the events the login, profile and menu buttons
/// post, and what the save server's stand-in keeps.
/// </summary>
public class ProfileTests
{
	/// <summary>
	/// Handed to Harness.AssertClean at the end of every test.
	/// </summary>
	private readonly ITestOutputHelper output;

	public ProfileTests(ITestOutputHelper _output)
	{
		output = _output;
	}

	[Fact]
	public void LoginAttemptIsRefused()
	{
		Harness.StartKingdom(false);
		// StartKingdom(false) starts no profile, so the expected result is a connection-error
		// ChoicePanel, an empty username and no SaveData.
		Harness.Post(new LoginAttemptEvent("player@example.com", "5ebe2294ecd0e0f08eab7690d2a6ee69", true), 30);
		Assert.Equal(TextManager.getTextManager().GetText("System_ServerConnectionError"), Harness.Find<ChoicePanel>().message);
		Assert.Equal("", InfoCarrier.GetInfoCarrier().username);
		Assert.Null(InfoCarrier.GetInfoCarrier().SaveData);
		Harness.AssertClean(output);
	}

	[Fact]
	public void NewProfileIsStored()
	{
		Harness.StartProfile("Alice");
		// The "default" key is expected to name the new profile, and the profile's own key to hold
		// "newProfile".
		Assert.Equal("Alice", Harness.Ask("SaveLoad.php", "load", "default"));
		Assert.Equal("newProfile", Harness.Ask("SaveLoad.php", "load", "Alice"));
		Assert.Equal("Alice", InfoCarrier.GetInfoCarrier().SaveData.profileName);
		Assert.NotNull(Harness.Find<TutorialChoicePanel>());
		Harness.AssertClean(output);
	}

	[Fact]
	public void ProfileListAndSwitch()
	{
		Harness.StartProfile("Bob", "Alice");
		Harness.Post(new UILoadProfilePanelEvent(), 10);
		// The expected order is Alice then Bob, which is not the order given to StartProfile.
		Assert.Equal(new List<string> { "Alice", "Bob" }, Harness.Find<ProfilePanel>().profileNames);
		Harness.Click(Harness.Button("Bob"), MouseEventType.mouseClick, 10);
		// The scene starts again on Bob; a kept login then loads the carrier's profile.
		Harness.Post(new LoadProfileEvent(InfoCarrier.GetInfoCarrier().ProfileName), 20);
		Assert.Equal("Bob", InfoCarrier.GetInfoCarrier().SaveData.profileName);
		Harness.AssertClean(output);
	}

	[Fact]
	public void SavedKingdomLoadsBack()
	{
		Harness.StartProfile("Alice");
		Harness.Post(new SetKingdomGoldEvent(300));
		Harness.Post(new BuildingSpawnEvent(typeof(Tavern)));
		Harness.Post(new SaveKingdomEvent("Alice"), 20);
		// Harness.Saved reads Alice's stored data; the tavern is found among the replayed
		// BuildingSpawnEvents by its wrapped type.
		SaveData stored = Harness.Saved("Alice");
		Assert.Equal(300, stored.KingdomGold);
		Assert.Contains(stored.KingdomBuilderList, _e => _e is BuildingSpawnEvent && ((BuildingSpawnEvent)_e).BuildingType.Type == typeof(Tavern));
		Harness.Post(new RestartWithProfileEvent("Alice"), 10);
		// After the restart the tavern is absent until a LoadProfileEvent replays the save;
		// loading "default" is expected to restore Alice's 300 gold and tavern.
		Assert.Null(KingdomManager.kingdom.Buildings.Find(_b => _b is Tavern));
		Harness.Post(new LoadProfileEvent("default"), 20);
		Assert.Equal(300, KingdomManager.kingdom.Gold);
		Assert.NotNull(KingdomManager.kingdom.Buildings.Find(_b => _b is Tavern));
		Harness.AssertClean(output);
	}

	[Fact]
	public void DeletedProfileIsGone()
	{
		Harness.StartProfile("Bob", "Alice");
		Harness.Post(new UILoadProfilePanelEvent(), 10);
		TextButton alice = Harness.Button("Alice");
		// The delete button is the "X" TextButton parented to the profile's own button; Single
		// fails if there are none or several.
		Harness.Click(PlayerLoop.FindAll<TextButton>().Single(_b => _b.Text == "X" && _b.transform.parent == alice.transform));
		Harness.Click(Harness.Find<ConfirmationPanel>().YesButton, MouseEventType.mouseRelease, 10);
		// Both the panel's scroll group and the server's profileList are expected to drop to Bob
		// alone.
		Assert.Equal(1, Harness.Find<ProfilePanel>().scrollGroup.Count);
		Assert.Equal("Bob", Harness.Ask("SaveLoad.php", "profileList", ""));
		Harness.AssertClean(output);
	}

	[Fact]
	public void DeletingAProfileAfterScrollingKeepsTheListReachable()
	{
		string[] names = { "P1", "P2", "P3", "P4", "P5", "P6", "P7", "P8" };
		Harness.StartProfile(names);
		Harness.Post(new UILoadProfilePanelEvent(), 10);
		ScrollingGroup group = Harness.Find<ProfilePanel>().scrollGroup;
		// The list is scrolled by one first, so deleting P8, the last entry, must still leave P1
		// to P7 visible.
		Harness.Post(new UIScrollEvent(group, 1));
		TextButton last = Harness.Button("P8");
		Harness.Click(PlayerLoop.FindAll<TextButton>().Single(_b => _b.Text == "X" && _b.transform.parent == last.transform));
		Harness.Click(Harness.Find<ConfirmationPanel>().YesButton, MouseEventType.mouseRelease, 10);
		// The name is the assertion's message, so a failure shows which button is hidden.
		Assert.All(names.Take(7), _n => Assert.True(Harness.Button(_n).Visible, _n));
		Harness.AssertClean(output);
	}

	[Fact]
	public void RunHistoryIsUploadedAndComesBack()
	{
		Harness.StartProfile("Alice");
		// The guild's quest done, as the quest completes it: the kingdom gets its starting dungeons.
		Harness.Post(new QuestAddEvent(typeof(AdventureGuildQuestAlt)));
		Harness.Post(new QuestCompleteEvent(typeof(AdventureGuildQuestAlt)));
		// A won run in one, as GoPlayEvent and the score screen leave it, then back to the kingdom.
		InfoCarrier carrier = InfoCarrier.GetInfoCarrier();
		DungeonRunSaveData run = new DungeonRunSaveData("run-1");
		run.Class = new TypeWrapper(typeof(ClassFighter));
		run.Race = new TypeWrapper(typeof(RaceHuman));
		run.DungeonType = new TypeWrapper(typeof(StartingDungeon01));
		run.Victory = true;
		run.Escape = true;
		run.Time = 321;
		carrier.QuestData = KingdomManager.questManager.CurrentQuests;
		carrier.DungeonRunData = run;
		carrier.ReturnedFromDungeon = true;
		// With ReturnedFromDungeon set, the scene switch and profile load are expected to upload
		// the run, which load_runs then lists under its RUNGUID.
		Harness.Post(new SwitchSceneEvent("KingdomScene"), 10);
		Harness.Post(new LoadProfileEvent("Alice"), 40);
		Assert.Contains("RUNGUID:run-1", Harness.Ask("SaveLoadRunData.php", "load_runs", "Alice"));
		// A new start of the profile has no runs but the server's.
		Harness.Post(new RestartWithProfileEvent("Alice"), 10);
		Harness.Post(new LoadProfileEvent("Alice"), 20);
		// Single fails unless exactly one run is attached to StartingDungeon01 after the restart
		// and reload.
		DungeonRunSaveData back = KingdomManager.kingdom.Dungeons.Find(_d => _d.DungeonType == typeof(StartingDungeon01)).DungeonRuns.Single();
		Assert.Equal("run-1", back.RunGuid);
		Assert.Equal(321, back.Time);
		// Attached again, as a run its dungeon already holds, it is not also kept unattached.
		Harness.Post(new DungeonRunAttachEvent(back));
		Assert.Empty(KingdomManager.kingdom.UnattachedRuns);
		Harness.AssertClean(output);
	}

	[Fact]
	public void LogoutAndQuit()
	{
		Harness.StartProfile("Alice");
		InfoCarrier before = InfoCarrier.GetInfoCarrier();
		// What the menu's Logout (its retire button out of the dungeon) posts.
		Harness.Post(new LogoutGameEvent(), 30);
		// Logout is expected to replace the carrier instance, reset ProfileName to "default",
		// clear SaveData and give SystemHandler a login panel again.
		Assert.NotSame(before, InfoCarrier.GetInfoCarrier());
		Assert.Equal("default", InfoCarrier.GetInfoCarrier().ProfileName);
		Assert.Null(InfoCarrier.GetInfoCarrier().SaveData);
		Assert.NotNull(((SystemHandler)EventManager.GetHandlerByType(typeof(SystemHandler))).loginPanel);
		Harness.Post(new QuitGameEvent());
		Assert.True(PlayerLoop.QuitRequested);
		Harness.AssertClean(output);
	}

	[Fact]
	public void ServerFailuresGiveRetryPanels()
	{
		Harness.StartProfile("Alice");
		string saveError = TextManager.getTextManager().GetText("System_SaveError_Msg");
		Harness.StopSaveServer();
		// Stays null if an assertion fails before it is built, so the finally block stops it only
		// when it exists.
		WebApplication refusing = null;
		try
		{
			Harness.Post(new UILoadProfilePanelEvent(), 10);
			Assert.Equal(TextManager.getTextManager().GetText("System_ServerConnectionError"), Harness.Find<ChoicePanel>().message);
			Harness.Post(new SaveKingdomEvent("Alice"), 20);
			ChoicePanel failed = Harness.Find<ChoicePanel>();
			Assert.Equal(saveError, failed.message);
			// A server that answers the save with an error: the panel's Retry fails again.
			WebApplicationBuilder builder = WebApplication.CreateBuilder();
			builder.Logging.ClearProviders();
			refusing = builder.Build();
			// Binds to the save server's port so the game's save requests reach it; every POST to
			// /SaveLoad.php gets an error text back.
			refusing.Urls.Add("http://127.0.0.1:" + Harness.SaveServerPort);
			refusing.MapPost("/SaveLoad.php", () => "error: not saved");
			refusing.StartAsync().Wait();
			// buttons[0] is Retry; the retry is expected to raise a fresh ChoicePanel with the
			// same save error while Online stays false.
			Harness.Click(failed.buttons[0], MouseEventType.mouseClick, 20);
			Assert.NotSame(failed, Harness.Find<ChoicePanel>());
			Assert.Equal(saveError, Harness.Find<ChoicePanel>().message);
			Assert.False(InfoCarrier.GetInfoCarrier().Online);
		}
		finally
		{
			if (refusing != null)
			{
				refusing.StopAsync().Wait();
			}
			// Runs even when an assertion throws, so the shared save server is back for other
			// tests.
			Harness.StartSaveServer();
		}
		Harness.AssertClean(output);
	}
}
