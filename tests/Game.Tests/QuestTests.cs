using System;
using System.Linq;
using Xunit;
using Xunit.Abstractions;
using UnityEngine;

public class QuestTests
{
	private readonly ITestOutputHelper output;

	public QuestTests(ITestOutputHelper _output)
	{
		output = _output;
	}

	/// <summary>
	/// The live list button (quest list, puzzle list) that shows this text.
	/// </summary>
	private static TextToggleButton Toggle(string _text)
	{
		return PlayerLoop.FindAll<TextToggleButton>().Last(_b => _b.Text == _text);
	}

	[Fact]
	public void QuestButtonsChooseTheQuestAndItsDungeon()
	{
		Harness.StartKingdom(true);
		// Added as a quest's completion adds it.
		Harness.Post(new QuestAddEvent(typeof(HalflingDungeonQuest_Tier1)));
		QuestBase quest = KingdomManager.questManager.CurrentQuests.Single();
		Harness.Post(new RaceChoiceEvent(typeof(RaceHuman), new RaceHuman().Name));
		Harness.Post(new ClassChoiceEvent(typeof(ClassBerserker), new ClassBerserker().Name));
		Harness.Post(new SetStateEvent(KingdomState.Map));
		// The quest list's toggle, then a double click on the quest's building on the map.
		Harness.Click(Toggle(quest.Name), MouseEventType.mouseClick);
		Assert.False(quest.Selected);
		Harness.Click(quest.QuestBuilding.BuildingButton, MouseEventType.mouseDoubleClick);
		InfoCarrier carrier = InfoCarrier.GetInfoCarrier();
		Assert.Same(quest, carrier.ActiveQuest);
		DungeonBuildingBase halfling = KingdomManager.kingdom.Dungeons.First(_d => _d is HalflingDungeon_Building);
		Assert.Equal(typeof(HalflingDungeon), carrier.Dungeon);
		Assert.Equal(halfling.Name, carrier.DungeonName);
		// The quest's classes leave out the Berserker; its races are open, so the Human stays.
		Assert.Null(carrier.ClassChoice);
		Assert.Equal(typeof(RaceHuman), carrier.RaceChoice);
		// A dungeon the quest doesn't go to drops the quest.
		DungeonBuildingBase troll = KingdomManager.kingdom.Dungeons.First(_d => _d is BridgeTrollDungeon_Building);
		Harness.Click(troll.BuildingButton, MouseEventType.mouseDoubleClick);
		Assert.Null(carrier.ActiveQuest);
		Harness.AssertClean(output);
	}

	[Fact]
	public void AFinishedRunCompletesTheQuestAndGivesItsRewards()
	{
		Harness.StartProfile("Quester");
		Harness.Post(new QuestAddEvent(typeof(EasyWizardQuest)));
		QuestBase quest = KingdomManager.questManager.CurrentQuests.Single(_q => _q is EasyWizardQuest);
		int gold = KingdomManager.kingdom.Gold;
		// A quest added outside a load lights the Tavern's badge; the map, as the Tavern's click shows it, clears it.
		Assert.True(InfoCarrier.GetInfoCarrier().NewQuests);
		Harness.Post(new UIShowMapEvent());
		Assert.False(InfoCarrier.GetInfoCarrier().NewQuests);
		// The class challenge as the guild panel's trophy button posts it: it sets the class and the dungeon.
		Harness.Post(new SetStateEvent(KingdomState.Preparation));
		Harness.Post(new SetQuestEvent(quest, quest.Name));
		InfoCarrier carrier = InfoCarrier.GetInfoCarrier();
		Assert.Equal(typeof(ClassWizard), carrier.ClassChoice);
		Assert.Equal(typeof(EasyWizardDungeon), carrier.Dungeon);
		Assert.True(Harness.Play(new RaceChoiceEvent(typeof(RaceHuman), new RaceHuman().Name)));
		// The boss, left at one health below the player's level, falls to a blow; the run then leaves.
		Harness.BeatTheBoss();
		Harness.Post(new DungeonExitEvent());
		Assert.True(Harness.RunUntil(() => Application.loadedLevelName == Scenes.Scoring, 300));
		Harness.Post(new LeaveScoreScreenEvent());
		Assert.True(Harness.RunUntil(() => Application.loadedLevelName == Scenes.Kingdom, 300));
		Harness.Run(10);
		Harness.Post(new LoadProfileEvent("Quester"), 120);
		// Complete, paid (the dungeon pays nothing else) and its follow-up quest added.
		Assert.Contains(typeof(EasyWizardQuest), KingdomManager.questManager.CompleteQuests);
		Assert.DoesNotContain(KingdomManager.questManager.CurrentQuests, _q => _q is EasyWizardQuest);
		Assert.Contains(KingdomManager.questManager.CurrentQuests, _q => _q is WizardQuest_02);
		Assert.True(InfoCarrier.GetInfoCarrier().NewQuests);
		Assert.Equal(gold + 150, KingdomManager.kingdom.Gold);
		Harness.AssertClean(output);
	}

	[Fact]
	public void TheCityQuestSelectsADungeonStillOnTheMap()
	{
		Harness.StartProfile("Mayor");
		// Its completion brings the three starting dungeons, the city quest (a win in each) and a quest for each.
		Harness.Post(new QuestAddEvent(typeof(TaxidermistQuestAlt)));
		Harness.Post(new QuestCompleteEvent(typeof(TaxidermistQuestAlt)), 10);
		// The quest's building on the map shows its panel, whose Select chooses the dungeon.
		Harness.Post(new SetStateEvent(KingdomState.Map));
		Harness.Click(KingdomManager.questManager.CurrentQuests.Single(_q => _q is CityExpansionQuest).QuestBuilding.BuildingButton);
		Harness.Click(KingdomManager.interfaceManager.QuestInfoPanel.selectButton);
		Assert.Equal(typeof(StartingDungeon01), InfoCarrier.GetInfoCarrier().Dungeon);
		Assert.True(Harness.Play(new RaceChoiceEvent(typeof(RaceHuman), new RaceHuman().Name), new ClassChoiceEvent(typeof(ClassFighter), new ClassFighter().Name)));
		Harness.BeatTheBoss();
		Harness.Post(new DungeonExitEvent());
		Assert.True(Harness.RunUntil(() => Application.loadedLevelName == Scenes.Scoring, 300));
		Harness.Post(new LeaveScoreScreenEvent());
		Assert.True(Harness.RunUntil(() => Application.loadedLevelName == Scenes.Kingdom, 300));
		Harness.Run(10);
		Harness.Post(new LoadProfileEvent("Mayor"), 120);
		// Won, 01's building is gone with its quest; its win still counts, so Select gives 02.
		Assert.DoesNotContain(KingdomManager.kingdom.Dungeons, _d => _d is StartingDungeon01_Building);
		Harness.Post(new SetStateEvent(KingdomState.Map));
		Harness.Click(KingdomManager.questManager.CurrentQuests.Single(_q => _q is CityExpansionQuest).QuestBuilding.BuildingButton);
		Harness.Click(KingdomManager.interfaceManager.QuestInfoPanel.selectButton);
		Assert.Equal(typeof(StartingDungeon02), InfoCarrier.GetInfoCarrier().Dungeon);
		Harness.AssertClean(output);
	}

	[Fact]
	public void ExplorerGuildStartsAPuzzleDungeon()
	{
		Harness.StartKingdom(true);
		Harness.Post(new BuildingSpawnEvent(typeof(ExplorerGuild)));
		// A pack as a quest's completion adds it; a second add of the same pack changes nothing.
		Harness.Post(new AddPuzzleEvent(typeof(StartPuzzles)));
		Harness.Post(new AddPuzzleEvent(typeof(StartPuzzles)));
		InfoCarrier carrier = InfoCarrier.GetInfoCarrier();
		Assert.Single(carrier.Puzzles);
		Assert.True(carrier.NewPuzzles);
		// The guild's button opens its panel, which counts as seeing the new puzzles.
		Harness.Post(new UIShowBuildingPanelEvent(KingdomManager.kingdom.Buildings.First(_b => _b is ExplorerGuild)));
		Assert.False(carrier.NewPuzzles);
		// The pack's button opens its list; a puzzle's button starts it.
		Harness.Click(Toggle(carrier.Puzzles[0].Name), MouseEventType.mouseClick);
		PuzzleBase puzzle = carrier.Puzzles[0].PuzzleList.Last();
		Harness.Click(Toggle(puzzle.Name), MouseEventType.mouseClick);
		Assert.True(Harness.RunUntil(Harness.InGameplay, 300));
		Harness.Run(30);
		Assert.True(carrier.IsPuzzleDungeon);
		Assert.Same(carrier.Puzzles[0].PuzzleList, carrier.CurrentPuzzleList);
		Assert.IsType(puzzle.Dungeon.GetType(), GameManager.gridManager.RootDungeon);
		Assert.IsType(puzzle.ClassChoice, GameManager.player.Class);
		Harness.AssertClean(output);
	}
}
