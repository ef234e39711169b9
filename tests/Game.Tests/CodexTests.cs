using System;
using System.Linq;
using Xunit;
using Xunit.Abstractions;
using UnityEngine;

/// <summary>
/// The codex (opened by the menu button, its first page being the menu) and the tutorial runs
/// (opened by the kingdom panel's tutorial button).
/// </summary>
public class CodexTests
{
	private readonly ITestOutputHelper output;

	public CodexTests(ITestOutputHelper _output)
	{
		output = _output;
	}

	/// <summary>
	/// The full hub behind the login panel, with a new profile made and loaded as the profile
	/// buttons do.
	/// </summary>
	private static void StartWithProfile(string _profile)
	{
		Harness.StartKingdom(false);
		Harness.Run(30);
		Harness.Post(new CreateNewProfileEvent(_profile), 60);
		Harness.Post(new LoadProfileEvent(_profile), 60);
	}

	/// <summary>
	/// The codex entries of the profile as the save server stand-in stored it.
	/// </summary>
	private static System.Collections.Generic.List<string> SavedEntries(string _profile)
	{
		WWWForm form = new WWWForm();
		form.AddField("user", InfoCarrier.GetInfoCarrier().username);
		form.AddField("action", "load");
		form.AddField("profileName", _profile);
		return new FileIO().DeserializeObject(new WWW("http://www.game-saves.example/SaveLoad.php", form).text).CodexEntries;
	}

	private void AssertClean()
	{
		foreach (string fault in Harness.Faults())
		{
			output.WriteLine(fault);
		}
		Assert.Empty(Harness.Faults());
	}

	[Fact]
	public void MenuButtonOpensTheCodexWithTheProfilesEntriesAndItTurnsPages()
	{
		StartWithProfile("Codex");
		Harness.Post(new CodexAddItemEntryEvent(typeof(HealthPotionItem).ToString()));
		Harness.Post(new CodexAddGlyphEntryEvent(typeof(FireballGlyph).ToString()));

		KingdomManager.interfaceManager.GetCurrentCharPanel().menuButton.FireEvent(MouseEventType.mouseClick);
		Harness.Run(3);
		CodexMainPanel codex = Harness.Find<CodexMainPanel>();
		Assert.Equal(CodexCategoryEnum.contents, codex.currentCategory);

		// The items tab: the entry is shown and so no longer new; the glyph, not shown yet, still is.
		Harness.Post(new CodexSetPageEvent(codex, CodexCategoryEnum.items, 0));
		Assert.Equal(CodexCategoryEnum.items, codex.currentCategory);
		Assert.NotNull(Harness.Find<CodexItemPanel>());
		Assert.Equal(new[] { "1|FireballGlyph" }, InfoCarrier.GetInfoCarrier().CodexEntriesNew);

		// Back to the menu page, whose "Back to game" closes the codex.
		Harness.Post(new CodexSetPageEvent(codex, CodexCategoryEnum.contents, 0));
		Harness.Find<CodexMenuPanel>().btnBackToGame.FireEvent(MouseEventType.mouseRelease);
		Harness.Run(3);
		Assert.True(codex == null);

		Harness.Post(new SaveKingdomEvent("Codex"), 30);
		Assert.Contains("9|HealthPotionItem", SavedEntries("Codex"));
		AssertClean();
	}

	[Fact]
	public void TutorialButtonOpensTheTutorialsWhoseButtonsStartATutorialRun()
	{
		StartWithProfile("Tutorial");
		KingdomManager.interfaceManager.KingdomPanel.tutorialButton.FireEvent(MouseEventType.mouseClick);
		Harness.Run(3);
		Harness.Find<TutorialPanel>().btnTut1.FireEvent(MouseEventType.mouseClick);
		Assert.True(Harness.RunUntil(() => Application.loadedLevelName == Scenes.Gameplay && GameManager.gridManager != null && GameManager.gridManager.CurrentGrid != null, 300));
		Harness.Run(30);
		Assert.IsType<TutorialDungeon01>(GameManager.gridManager.RootDungeon);
		Assert.IsType<RaceHuman>(GameManager.player.Race);
		Assert.IsType<ClassTutorialFighter>(GameManager.player.Class);
		AssertClean();
	}

	[Fact]
	public void CodexEntriesOfADungeonRunComeBackToTheHubAndAreSaved()
	{
		StartWithProfile("Runner");
		Harness.Post(new UILoadTutorialPanelEvent());
		Harness.Find<TutorialPanel>().btnTut4.FireEvent(MouseEventType.mouseClick);
		Harness.RunUntil(() => Application.loadedLevelName == Scenes.Gameplay && GameManager.gridManager != null && GameManager.gridManager.CurrentGrid != null, 300);
		Harness.Run(30);
		Harness.Post(new CodexAddBossEntryEvent(typeof(TutorialGoatBoss).ToString()));

		// In the dungeon the menu is the codex too, with Surrender on its menu page.
		Harness.Post(new UIShowMenuEvent());
		Assert.Equal("Surrender", Harness.Find<CodexMenuPanel>().btnRetire.Text);

		Harness.Post(new DungeonDeathExitEvent());
		Harness.RunUntil(() => Application.loadedLevelName == Scenes.Scoring, 300);
		Harness.Run(10);
		Harness.Post(new LeaveScoreScreenEvent());
		Harness.RunUntil(() => Application.loadedLevelName == Scenes.Kingdom, 300);
		Harness.Run(30);
		Harness.Post(new LoadProfileEvent("Runner"), 60);
		Assert.Contains("2|TutorialGoatBoss", SavedEntries("Runner"));

		// Back in the hub the menu page is the hub's again.
		Harness.Post(new UIShowMenuEvent());
		Assert.Equal("Log out", Harness.Find<CodexMenuPanel>().btnRetire.Text);
		AssertClean();
	}

	[Fact]
	public void CodexStillOpensAfterAHiddenEntryIsDroppedAndAfterAProfileSwitch()
	{
		StartWithProfile("Old");
		// As the training guild's building posts: a class the codex does not show.
		Harness.Post(new CodexAddClassEntryEvent(typeof(ClassTutorialFighter).ToString()));
		Harness.Post(new CodexAddItemEntryEvent(typeof(HealthPotionItem).ToString()));
		Harness.Post(new UIShowMenuEvent());
		CodexMainPanel codex = Harness.Find<CodexMainPanel>();
		Harness.Post(new CodexSetPageEvent(codex, CodexCategoryEnum.classes, 0));
		Harness.Post(new UIClosePanelEvent(codex));
		Harness.Post(new UIShowMenuEvent());
		Assert.NotNull(Harness.Find<CodexMainPanel>());

		// The item, new in the old profile, is nothing in a new one.
		Harness.Post(new CreateNewProfileEvent("New"), 60);
		Harness.Post(new LoadProfileEvent("New"), 60);
		Harness.Post(new UIShowMenuEvent());
		Assert.NotNull(Harness.Find<CodexMainPanel>());
		Assert.Empty(InfoCarrier.GetInfoCarrier().CodexEntriesNew);
		AssertClean();
	}
}
