using System;
using System.Linq;
using Xunit;
using UnityEngine;

public class PuzzleTests
{
	/// <summary>
	/// In the normal hub, the first start puzzle begun as the Explorer Guild's button begins it.
	/// </summary>
	private static PuzzleBase StartPuzzle(string _profile)
	{
		Harness.StartProfile(_profile);
		Harness.Post(new AddPuzzleEvent(typeof(StartPuzzles)));
		PuzzleBase puzzle = InfoCarrier.GetInfoCarrier().Puzzles[0].PuzzleList[0];
		Assert.True(Harness.Play(new SetDungeonEvent(puzzle.Dungeon, puzzle.Name, true), new SetPuzzlePackEvent(InfoCarrier.GetInfoCarrier().Puzzles[0].PuzzleList),
			new RaceChoiceEvent(puzzle.RaceChoice, puzzle.RaceChoice.Name), new ClassChoiceEvent(puzzle.ClassChoice, puzzle.ClassChoice.Name)));
		return puzzle;
	}

	/// <summary>
	/// Back in the hub, past the login panel as the profile button does; the start puzzle as loaded.
	/// </summary>
	private static PuzzleBase ComeHome(string _profile)
	{
		Assert.True(Harness.RunUntil(() => Application.loadedLevelName == Scenes.Kingdom, 120));
		// The score screen was skipped: it is what records the run.
		Assert.Null(InfoCarrier.GetInfoCarrier().DungeonRunData);
		Harness.Post(new LoadProfileEvent(_profile), 60);
		return InfoCarrier.GetInfoCarrier().Puzzles[0].PuzzleList[0];
	}

	[Fact]
	public void SolvedPuzzleGoesStraightHomeAndIsCompleted()
	{
		StartPuzzle("Pia");
		Assert.True(InfoCarrier.GetInfoCarrier().IsPuzzleDungeon);
		Harness.BeatTheBoss();
		PlayerLoop.FindAll<SpeechBubblePanel>().Single(_b => _b.buttons.Count > 0).buttons[0].FireEvent(MouseEventType.mouseRelease);
		Assert.True(ComeHome("Pia").IsComplete);
		Assert.Empty(Harness.Faults());
	}

	[Fact]
	public void FailedPuzzleComesHomeUnsolved()
	{
		StartPuzzle("Pim");
		Harness.Post(new PlayerNonCombatDamageEvent(GameManager.player, 1000, false), 10);
		Harness.Find<DeathPanel>().pickButton.FireEvent(MouseEventType.mouseRelease);
		Assert.False(ComeHome("Pim").IsComplete);
		Assert.Empty(Harness.Faults());
	}

	[Fact]
	public void HalflingSetPieceAsksForAPotionAndTheQuestTakesIt()
	{
		Harness.StartKingdom(true);
		// The quest that places the set piece, added as a quest's completion adds it.
		Harness.Post(new QuestAddEvent(typeof(FindHalflingsQuest)));
		DungeonBuildingBase halfling = KingdomManager.kingdom.Dungeons.First(_d => _d is HalflingDungeon_Building);
		Assert.True(Harness.Play(new RaceChoiceEvent(typeof(RaceHuman), "Human"), new ClassChoiceEvent(typeof(ClassFighter), "Fighter"), new SetDungeonEvent(halfling.Dungeon, halfling.Name, false)));
		QuestBase quest = InfoCarrier.GetInfoCarrier().QuestData.Single();
		GridLevel root = GameManager.gridManager.CurrentGrid;
		Func<GridLevel, GridPos, bool> halflingAt = (_grid, _p) => _grid.IsEnemy(_p.x, _p.y) && _grid.GetEnemy(_p.x, _p.y) is HalflingFindPacifist;
		DungeonStairsInteraction stairs = Harness.Cells(root).SelectMany(_p => root.GetPickupList(_p.x, _p.y)).OfType<DungeonStairsInteraction>()
			.Single(_s => Harness.Cells(_s.destination).Any(_p => halflingAt(_s.destination, _p)));
		GridPos at = Harness.Cells(stairs.destination).Single(_p => halflingAt(stairs.destination, _p));
		// Down the set piece's stairs as their panel's button does, then a click on the halfling.
		Harness.Post(new DungeonStairsEvent(stairs), 10);
		Harness.Click(at);
		// Without a potion only the refusal is offered, and it leaves the quest open.
		SpeechBubblePanel bubble = PlayerLoop.FindAll<SpeechBubblePanel>().Last(_b => _b.buttons.Count > 0);
		Assert.Single(bubble.buttons);
		Harness.Click(bubble.buttons[0], MouseEventType.mouseRelease);
		Assert.False(quest.Complete);
		Harness.Post(new InventoryAddItemEvent(GameManager.player, new HealthPotionItem()));
		Harness.Click(at);
		bubble = PlayerLoop.FindAll<SpeechBubblePanel>().Last(_b => _b.buttons.Count > 1);
		Harness.Click(bubble.buttons[0], MouseEventType.mouseRelease);
		Assert.True(quest.Complete);
		Assert.False(GameManager.player.Inventory.HasItemType(typeof(HealthPotionItem)));
		Assert.Empty(Harness.Faults());
	}
}
