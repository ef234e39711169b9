using System;
using System.Linq;
using Xunit;
using UnityEngine;

public class DungeonTests
{
	private static DungeonBuilderBase Dungeon(Type _type)
	{
		return (DungeonBuilderBase)InstanceBuilder.Build(_type);
	}

	private static int Count(GridLevel _grid, Func<int, int, bool> _test)
	{
		return Harness.Cells(_grid).Count(_p => _test(_p.x, _p.y));
	}

	/// <summary>
	/// The last revealed tile in the grid beside the player that passes the test.
	/// </summary>
	private static GridPos Beside(Func<int, int, bool> _test)
	{
		GridLevel grid = GameManager.gridManager.CurrentGrid;
		GridPos found = null;
		for (int x = GameManager.player.GridPosX - 1; x <= GameManager.player.GridPosX + 1; x++)
		{
			for (int y = GameManager.player.GridPosY - 1; y <= GameManager.player.GridPosY + 1; y++)
			{
				if (grid.InBounds(new GridPos(x, y)) && grid.IsRevealed(x, y) && _test(x, y))
				{
					found = new GridPos(x, y);
				}
			}
		}
		return found;
	}

	private static T PickupOn<T>(GridLevel _grid) where T : PickupBase
	{
		return Harness.Cells(_grid).SelectMany(_p => _grid.GetPickupList(_p.x, _p.y)).OfType<T>().FirstOrDefault();
	}

	/// <summary>
	/// An enemy spawned as the builders spawn them, on a free tile beside the player.
	/// </summary>
	private static EnemyBase SpawnBeside(Type _type, int _level, InventoryItem _drop)
	{
		GridLevel grid = GameManager.gridManager.CurrentGrid;
		GridPos at = Beside((x, y) => grid.IsClear(x, y) && grid.AllowsItems(x, y));
		Harness.Post(new EnemySpawnEvent(_type, _level, grid, at, _drop));
		return grid.GetEnemy(at.x, at.y);
	}

	[Fact]
	public void ChosenDungeonBuildsItsLevel()
	{
		Harness.StartRun(typeof(RaceHuman), typeof(ClassFighter), Dungeon(typeof(HalflingDungeon)));
		GridLevel grid = GameManager.gridManager.CurrentGrid;
		PlayerObject player = GameManager.player;
		Assert.IsType<HalflingDungeon>(GameManager.gridManager.RootDungeon);
		Assert.Equal(20, grid.xBlocks);
		Assert.Equal(20, grid.yBlocks);
		Assert.True(Count(grid, (x, y) => grid.IsWall(x, y)) > 0 && Count(grid, (x, y) => grid.IsPassable(x, y)) > 0);
		Assert.True(grid.IsPassable(player.GridPosX, player.GridPosY));
		Assert.True(grid.IsRevealed(player.GridPosX, player.GridPosY));
		Assert.Contains(grid.GetPickupList(player.GridPosX, player.GridPosY), _p => _p is DungeonExitInteraction);
		DungeonStairsInteraction stairs = PickupOn<DungeonStairsInteraction>(grid);
		Assert.NotSame(grid, stairs.destination);
		Assert.Contains(stairs.destination, GameManager.gridManager.GridStack);
		Assert.True(Count(grid, (x, y) => grid.IsEnemy(x, y)) > 30);
		Assert.Equal(1, Count(grid, (x, y) => grid.IsEnemy(x, y) && grid.GetEnemy(x, y).IsBoss));
		Assert.Empty(Harness.Faults());
	}

	[Fact]
	public void KingdomDungeonGeneratorsGenerateCleanly()
	{
		// One kingdom dungeon for each generator besides StandardGenerator (above).
		Type[] dungeons = { typeof(DeepSwampDungeon), typeof(CultDungeon), typeof(DemonLibraryDungeon), typeof(DesertDragonDungeon), typeof(PriestGatewayDungeon), typeof(EasyMonkDungeon), typeof(MinotaurDungeon), typeof(IckSwampDungeon), typeof(SpawnCaveDungeon), typeof(SteelHallDungeon), typeof(TowerDungeon01), typeof(WizardGatewayDungeon) };
		foreach (Type dungeon in dungeons)
		{
			Harness.StartRun(typeof(RaceHuman), typeof(ClassFighter), Dungeon(dungeon));
			GridLevel grid = GameManager.gridManager.CurrentGrid;
			Assert.IsType(dungeon, GameManager.gridManager.RootDungeon);
			Assert.True(grid.IsPassable(GameManager.player.GridPosX, GameManager.player.GridPosY), dungeon.Name);
			Assert.True(Count(grid, (x, y) => grid.IsEnemy(x, y)) > 0, dungeon.Name);
			Assert.Empty(Harness.Faults());
		}
	}

	[Fact]
	public void ClickMovesRevealsRegeneratesAndStairsLeadOn()
	{
		Harness.StartRun(typeof(RaceHuman), typeof(ClassFighter), Dungeon(typeof(HalflingDungeon)));
		GridLevel grid = GameManager.gridManager.CurrentGrid;
		PlayerObject player = GameManager.player;
		Harness.Post(new PlayerNonCombatDamageEvent(player, 6, false));
		Harness.Post(new PlayerManaEvent(player, -6));

		int revealed = Count(grid, (x, y) => grid.IsRevealed(x, y));
		GridPos floor = Beside((x, y) => grid.IsClear(x, y));
		Harness.Click(floor);
		Assert.Equal(floor.x, player.GridPosX);
		Assert.Equal(floor.y, player.GridPosY);
		int newlyRevealed = Count(grid, (x, y) => grid.IsRevealed(x, y)) - revealed;
		Assert.True(newlyRevealed > 0);
		// Each tile revealed gives back level x 1 health and 1 mana.
		Assert.Equal(Math.Min(10, 4 + newlyRevealed), player.Health);
		Assert.Equal(Math.Min(10, 4 + newlyRevealed), player.Mana);

		// A wall beside the player refuses the move.
		Harness.Click(Beside((x, y) => grid.IsWall(x, y)));
		Assert.Equal(floor.x, player.GridPosX);
		Assert.Equal(floor.y, player.GridPosY);

		DungeonStairsInteraction stairs = PickupOn<DungeonStairsInteraction>(grid);
		Harness.Post(new DungeonStairsEvent(stairs), 10);
		Assert.Same(stairs.destination, GameManager.gridManager.CurrentGrid);
		Assert.Equal(stairs.destPos.x, player.GridPosX);
		Assert.Equal(stairs.destPos.y, player.GridPosY);
		Assert.True(stairs.destination.IsRevealed(player.GridPosX, player.GridPosY));
		Assert.Empty(Harness.Faults());
	}

	[Fact]
	public void MeleeTradesBlowsAndAKillGivesXpAndTheDrop()
	{
		Harness.StartRun(typeof(RaceHuman), typeof(ClassFighter), Dungeon(typeof(HalflingDungeon)));
		PlayerObject player = GameManager.player;
		HealthPotionItem potion = new HealthPotionItem();
		EnemyBase zombie = SpawnBeside(typeof(Zombie), 1, potion);
		GridPos at = new GridPos(zombie.GridPosX, zombie.GridPosY);
		int playerHealth = player.Health;

		// Same level: the zombie strikes first, then takes the player's blow.
		Harness.Click(at);
		Assert.Equal(zombie.HealthMax - (int)player.Damage, zombie.Health);
		Assert.Equal(playerHealth - zombie.Damage, player.Health);

		Harness.Click(at);
		Assert.Equal(0, zombie.Health);
		Assert.False(GameManager.gridManager.CurrentGrid.IsEnemy(at.x, at.y));
		Assert.Equal(playerHealth - 2 * zombie.Damage, player.Health);
		// Its level, plus one for the fighter's learning.
		Assert.Equal(2, player.Experience);
		Assert.Contains(GameManager.gridManager.CurrentGrid.GetPickupList(at.x, at.y), _p => _p is PickupInteraction && ((PickupInteraction)_p).item == potion);
		Assert.Empty(Harness.Faults());
	}

	[Fact]
	public void BlinkOntoAnotherEnemyGoesToAClearCellInstead()
	{
		Harness.StartRun(typeof(RaceHuman), typeof(ClassFighter), Dungeon(typeof(HalflingDungeon)));
		EnemyBase blinker = SpawnBeside(typeof(Zombie), 1, null);
		EnemyBase other = SpawnBeside(typeof(Zombie), 1, null);
		GridPos at = new GridPos(other.GridPosX, other.GridPosY);
		Harness.Post(new EnemyBlinkEvent(blinker, at, true), 10);
		Assert.Same(other, Harness.Grid.GetEnemy(at.x, at.y));
		Assert.Same(blinker, Harness.Grid.GetEnemy(blinker.GridPosX, blinker.GridPosY));
		Assert.Empty(Harness.Faults());
	}

	[Fact]
	public void ExperiencePastTheThresholdLevelsUp()
	{
		Harness.StartRun(typeof(RaceHuman), typeof(ClassFighter), Dungeon(typeof(HalflingDungeon)));
		PlayerObject player = GameManager.player;
		Harness.Post(new PlayerNonCombatDamageEvent(player, 3, false));
		Assert.Equal(4, player.ExpNextLevel);

		Harness.Post(new ExperienceEvent(player, null, 5), 10);
		Assert.Equal(2, player.Level);
		Assert.Equal(20, player.HealthMax);
		Assert.Equal(20, player.Health);
		Assert.Equal(10, player.BaseDamage);
		// The point over the threshold is kept; the next level is 10 less the fighter's tenth.
		Assert.Equal(1, player.Experience);
		Assert.Equal(9, player.ExpNextLevel);
		Assert.Empty(Harness.Faults());
	}

	[Fact]
	public void DeathAndRetireEndTheRunOnTheScoreScreen()
	{
		Harness.StartRun(typeof(RaceHuman), typeof(ClassFighter), Dungeon(typeof(HalflingDungeon)));
		EnemyBase zombie = SpawnBeside(typeof(Zombie), 9, null);
		// The first blow is taken by the fighter's death protection, the second kills.
		Harness.Click(new GridPos(zombie.GridPosX, zombie.GridPosY));
		Assert.Equal(1, GameManager.player.Health);
		// The mouse over the enemy shows the fight's outcome in the bubble over the player; death takes it away.
		Assert.True(Harness.Find<ThoughtBubble>().Visible);
		Harness.Click(new GridPos(zombie.GridPosX, zombie.GridPosY));
		Assert.NotNull(Harness.Find<DeathPanel>());
		Assert.False(Harness.Find<ThoughtBubble>().Visible);
		Assert.Equal(0, GameManager.player.Health);
		Harness.Find<DeathPanel>().pickButton.FireEvent(MouseEventType.mouseRelease);
		Assert.True(Harness.RunUntil(() => Application.loadedLevelName == Scenes.Scoring, 300));
		Assert.False(InfoCarrier.GetInfoCarrier().ScoreData.survival);
		Assert.Empty(Harness.Faults());

		Harness.StartRun(typeof(RaceHuman), typeof(ClassFighter), Dungeon(typeof(HalflingDungeon)));
		Harness.Post(new UIShowMenuEvent());
		Harness.Click(Harness.Find<MenuPanel>().btnRetire, MouseEventType.mouseRelease);
		Harness.Find<ConfirmationPanel>().YesButton.FireEvent(MouseEventType.mouseRelease);
		Assert.True(Harness.RunUntil(() => Application.loadedLevelName == Scenes.Scoring, 300));
		Assert.False(InfoCarrier.GetInfoCarrier().ScoreData.survival);
		Assert.Empty(Harness.Faults());
	}

	[Fact]
	public void RestartFromTheMenuStartsANewRunOfTheSameDungeon()
	{
		// Behind the login, in a profile: the restart saves the kingdom before the new run.
		Harness.StartProfile("Restarter");
		Assert.True(Harness.Play(new RaceChoiceEvent(typeof(RaceHuman), "Human"), new ClassChoiceEvent(typeof(ClassFighter), "Fighter"), new SetDungeonEvent(Dungeon(typeof(DesertDragonDungeon)), "DesertDragonDungeon", false)));
		GridLevel firstLevel = GameManager.gridManager.CurrentGrid;
		Harness.Post(new PlayerNonCombatDamageEvent(GameManager.player, 3, false));

		Harness.Post(new UIShowMenuEvent());
		Harness.Click(Harness.Find<CodexMenuPanel>().btnRestart, MouseEventType.mouseRelease);
		Harness.Find<ConfirmationPanel>().YesButton.FireEvent(MouseEventType.mouseRelease);
		Assert.True(Harness.RunUntil(() => firstLevel == null && GameManager.gridManager != null && GameManager.gridManager.CurrentGrid != null, 300));
		Harness.Run(30);
		Assert.Equal(Scenes.Gameplay, Application.loadedLevelName);
		Assert.IsType<DesertDragonDungeon>(GameManager.gridManager.RootDungeon);
		Assert.Equal(GameManager.player.HealthMax, GameManager.player.Health);
		Assert.Empty(Harness.Faults());
	}

	/// <summary>
	/// Blows as an attack deals them, the enemy left at one health and below the player's level,
	/// until it leaves the cell (a death protection takes one); returns what stands there then.
	/// </summary>
	private static EnemyBase Beat(GridPos _at)
	{
		EnemyBase enemy = Harness.Grid.GetEnemy(_at.x, _at.y);
		for (int i = 0; i < 3 && Harness.Grid.GetEnemy(_at.x, _at.y) == enemy; i++)
		{
			enemy.Health = 1;
			enemy.Level = 0;
			Harness.Post(new PlayerHealthEvent(Harness.Player, Harness.Player.HealthMax));
			Harness.Post(new AttackEvent(Harness.Player, enemy), 10);
		}
		return Harness.Grid.GetEnemy(_at.x, _at.y);
	}

	[Fact]
	public void RevivingEnemiesComeBackInTheirNextForm()
	{
		Harness.StartRun(typeof(RaceHuman), typeof(ClassFighter), new StartingDungeon02());

		// Tikki Tooki's avatar: each form killed rises on its cell as the next one.
		GridPos at = Harness.FreeCellNearPlayer();
		Harness.Post(new EnemySpawnEvent(typeof(TikkiTooki02), 1, Harness.Grid, at));
		Assert.IsType<TikkiTooki03>(Beat(at));
		Assert.IsType<TikkiTooki04>(Beat(at));
		Assert.IsType<TikkiTooki05>(Beat(at));

		// The shade rises at level 5, carrying a mana potion.
		at = Harness.FreeCellNearPlayer();
		Harness.Post(new EnemySpawnEvent(typeof(Transformer01), 1, Harness.Grid, at));
		EnemyBase shade = Beat(at);
		Assert.IsType<Transformer02>(shade);
		Assert.Equal(5, shade.Level);
		Assert.IsType<ManaPotionItem>(shade.DropItem);
		Assert.Empty(Harness.Faults());
	}

	[Fact]
	public void GraveyardIsWalkedFromItsAnchorToBothGraves()
	{
		Harness.StartRun(typeof(RaceHuman), typeof(ClassFighter), Dungeon(typeof(GraveyardSetPiece)));
		Assert.Equal(12, Harness.Player.GridPosX);
		Assert.Equal(11, Harness.Player.GridPosY);
		// Its OneWayBlock cells are the ways off the anchor and into the fenced graves.
		foreach (GridPos cell in new GridPos[] { new GridPos(12, 10), new GridPos(3, 3), new GridPos(10, 3) })
		{
			Harness.Click(cell);
			Assert.True(Harness.RunUntil(() => Harness.Player.GridPosX == cell.x && Harness.Player.GridPosY == cell.y, 300));
		}
		Assert.Empty(Harness.Faults());
	}

	[Fact]
	public void GlowingGuardiansTrialIsDecidedOnceStarted()
	{
		Harness.StartKingdom(true);
		Harness.Post(new QuestAddEvent(typeof(FindGlowingGuardianQuest)));
		DungeonBuildingBase gateway = KingdomManager.kingdom.Dungeons.First(_d => _d is PriestGatewayDungeon_Building);
		Assert.True(Harness.Play(new RaceChoiceEvent(typeof(RaceHuman), "Human"), new ClassChoiceEvent(typeof(ClassFighter), "Fighter"), new SetDungeonEvent(gateway.Dungeon, gateway.Name, false)));
		QuestBase quest = InfoCarrier.GetInfoCarrier().QuestData.Single();
		GridLevel root = Harness.Grid;
		DungeonStairsInteraction down = Harness.Cells(root).SelectMany(_p => root.GetPickupList(_p.x, _p.y)).OfType<DungeonStairsInteraction>().Single(_s => PickupOn<QuestTrigger>(_s.destination) != null);
		QuestTrigger trigger = PickupOn<QuestTrigger>(down.destination);
		// Released as its trigger posts it, then back up the stairs: the gold taken fails the trial.
		Harness.Post(new DungeonStairsEvent(down), 10);
		// The arm from the stairs leads on foot to the cell below the trigger.
		Harness.Click(new GridPos(5, 4));
		Assert.True(Harness.RunUntil(() => Harness.Player.GridPosX == 5 && Harness.Player.GridPosY == 4, 300));
		Harness.Post(new FindGlowingGuardianStartEvent(trigger));
		Assert.Equal(5, Count(root, (x, y) => root.IsEnemy(x, y) && root.GetEnemy(x, y) is GGVampire));
		Harness.Post(new DungeonStairsEvent(PickupOn<DungeonStairsInteraction>(down.destination)), 10);
		Harness.Post(new GoldPickupEvent(new GoldPickup(3)));
		Assert.Contains(PlayerLoop.FindAll<SpeechBubblePanel>(), _b => _b.messages[0] == TextManager.getTextManager().GetText("Quest_FindGlowingGuardian_Failure_TookGold"));
		Assert.False(quest.Complete);
		// Released again, the trial's end passes it.
		Harness.Post(new FindGlowingGuardianStartEvent(trigger));
		Harness.Post(new FindGlowingGuardianEndEvent(trigger), 10);
		Assert.True(quest.Complete);
		Assert.Empty(Harness.Faults());
	}
}
