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

	[Fact]
	public void MenuButtonOpensTheCodexWithTheProfilesEntriesAndItTurnsPages()
	{
		Harness.StartProfile("Codex");
		Harness.Post(new CodexAddItemEntryEvent(typeof(HealthPotionItem).ToString()));
		Harness.Post(new CodexAddGlyphEntryEvent(typeof(FireballGlyph).ToString()));

		Harness.Click(KingdomManager.interfaceManager.GetCurrentCharPanel().menuButton);
		CodexMainPanel codex = Harness.Find<CodexMainPanel>();
		Assert.Equal(CodexCategoryEnum.contents, codex.currentCategory);

		// The items tab: the entry is shown and so no longer new; the glyph, not shown yet, still is.
		Harness.Post(new CodexSetPageEvent(codex, CodexCategoryEnum.items, 0));
		Assert.Equal(CodexCategoryEnum.items, codex.currentCategory);
		Assert.NotNull(Harness.Find<CodexItemPanel>());
		Assert.Equal(new[] { "1|FireballGlyph" }, InfoCarrier.GetInfoCarrier().CodexEntriesNew);

		// Back to the menu page, whose "Back to game" closes the codex.
		Harness.Post(new CodexSetPageEvent(codex, CodexCategoryEnum.contents, 0));
		Harness.Click(Harness.Find<CodexMenuPanel>().btnBackToGame, MouseEventType.mouseRelease);
		Assert.True(codex == null);

		Harness.Post(new SaveKingdomEvent("Codex"), 30);
		Assert.Contains("9|HealthPotionItem", Harness.Saved("Codex").CodexEntries);
		Harness.AssertClean(output);
	}

	[Fact]
	public void TutorialButtonOpensTheTutorialsWhoseButtonsStartATutorialRun()
	{
		Harness.StartProfile("Tutorial");
		Harness.Click(KingdomManager.interfaceManager.KingdomPanel.tutorialButton);
		Harness.Find<TutorialPanel>().btnTut1.FireEvent(MouseEventType.mouseClick);
		Assert.True(Harness.RunUntil(Harness.InGameplay, 300));
		Harness.Run(30);
		Assert.IsType<TutorialDungeon01>(GameManager.gridManager.RootDungeon);
		Assert.IsType<RaceHuman>(GameManager.player.Race);
		Assert.IsType<ClassTutorialFighter>(GameManager.player.Class);
		Harness.AssertClean(output);
	}

	[Fact]
	public void CodexEntriesOfADungeonRunComeBackToTheHubAndAreSaved()
	{
		Harness.StartProfile("Runner");
		Harness.Post(new UILoadTutorialPanelEvent());
		Harness.Find<TutorialPanel>().btnTut4.FireEvent(MouseEventType.mouseClick);
		Harness.RunUntil(Harness.InGameplay, 300);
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
		Assert.Contains("2|TutorialGoatBoss", Harness.Saved("Runner").CodexEntries);

		// Back in the hub the menu page is the hub's again.
		Harness.Post(new UIShowMenuEvent());
		Assert.Equal("Log out", Harness.Find<CodexMenuPanel>().btnRetire.Text);
		Harness.AssertClean(output);
	}

	[Fact]
	public void CodexStillOpensAfterAHiddenEntryIsDroppedAndAfterAProfileSwitch()
	{
		Harness.StartProfile("Old");
		// As the training guild's building posts: a class the codex does not show.
		Harness.Post(new CodexAddClassEntryEvent(typeof(ClassTutorialFighter).ToString()));
		Harness.Post(new CodexAddItemEntryEvent(typeof(HealthPotionItem).ToString()));
		// As its quest's completion posts it: a class whose page is taller than a codex page.
		Harness.Post(new CodexAddClassEntryEvent(typeof(ClassHalfDragon).ToString()));
		Harness.Post(new UIShowMenuEvent());
		CodexMainPanel codex = Harness.Find<CodexMainPanel>();
		Harness.Post(new CodexSetPageEvent(codex, CodexCategoryEnum.classes, 0));
		Assert.NotNull(Harness.Find<CodexClassPanel>());
		Harness.Post(new UIClosePanelEvent(codex));
		Harness.Post(new UIShowMenuEvent());
		Assert.NotNull(Harness.Find<CodexMainPanel>());

		// The item, new in the old profile, is nothing in a new one.
		Harness.Post(new CreateNewProfileEvent("New"), 60);
		Harness.Post(new LoadProfileEvent("New"), 60);
		Harness.Post(new UIShowMenuEvent());
		Assert.NotNull(Harness.Find<CodexMainPanel>());
		Assert.Empty(InfoCarrier.GetInfoCarrier().CodexEntriesNew);
		Harness.AssertClean(output);
	}

	/// <summary>
	/// The page walk reaches the last spread of every boss, and the monster effects page builds each
	/// effect recorded from an EffectManager alone.
	/// </summary>
	[Fact]
	public void CodexShowsEveryBossAndTheMonsterEffectsOfARevealedPacifistAndBerserker()
	{
		Harness.StartProfile("Bestiary");
		// Every boss as its first speech records it; the guardian has spoken before it is met.
		Type[] bosses = typeof(EnemyBoss).Assembly.GetTypes().Where(_t => _t.IsSubclassOf(typeof(EnemyBoss)) && !_t.IsAbstract && _t != typeof(DraculGuardian)).ToArray();
		foreach (Type boss in bosses)
		{
			EventManager.AddEvent(new CodexAddBossEntryEvent(boss.ToString()));
		}
		// A poisoned monster, then a pacifist also given the rage a berserker's trigger gives, its
		// effects recorded as a reveal (GridBlock.Reveal) records them.
		Harness.Post(new CodexAddEffectEnemyEntryEvent(typeof(PoisonEnemyEffect).ToString()));
		EnemyBase patrol = new VenusPatrol(1);
		patrol.Effects.AddEffectInstance(typeof(BerserkerEnragedEffect), new BerserkerEnragedEffect(patrol.Effects, 0.1f));
		foreach (Type effect in patrol.Effects.GetEffectTypeList().Where(patrol.Effects.ShowCodex))
		{
			EventManager.AddEvent(new CodexAddEffectEnemyEntryEvent(effect.ToString()));
		}
		Harness.Run(3);

		Harness.Click(KingdomManager.interfaceManager.GetCurrentCharPanel().menuButton);
		CodexMainPanel codex = Harness.Find<CodexMainPanel>();
		// The last spread of the bosses, as the page buttons reach it: the walk passes every page.
		int shown = InfoCarrier.GetInfoCarrier().CodexEntries.Count(_e => _e.StartsWith("2|"));
		Harness.Post(new CodexSetPageEvent(codex, CodexCategoryEnum.bosses, shown - 1));
		Assert.Equal(CodexCategoryEnum.bosses, codex.currentCategory);
		Assert.NotNull(Harness.Find<CodexBossPanel>());
		Harness.Post(new CodexSetPageEvent(codex, CodexCategoryEnum.effects_enemy, 0));
		Assert.Equal(CodexCategoryEnum.effects_enemy, codex.currentCategory);
		Assert.Equal(new[] { "7|PoisonEnemyEffect" }, InfoCarrier.GetInfoCarrier().CodexEntries.Where(_e => _e.StartsWith("7|")));
		Harness.AssertClean(output);
	}
}
