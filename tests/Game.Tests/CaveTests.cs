using System;
using System.Linq;
using Xunit;

/// <summary>
/// Level generation job: the cave levels (CaveGenerator) over several seeds, and the Demon
/// Library's centre that the fifth boss kill opens.
/// </summary>
public class CaveTests
{
	/// <summary>
	/// As Harness.StartRun, with the random seed set after the hub has started.
	/// </summary>
	private static void StartRun(Type _dungeon, int _seed)
	{
		Harness.StartKingdom(true);
		UnityEngine.Random.seed = _seed;
		Assert.True(Harness.Play(new RaceChoiceEvent(typeof(RaceHuman), new RaceHuman().Name), new ClassChoiceEvent(typeof(ClassFighter), new ClassFighter().Name), new SetDungeonEvent((DungeonBuilderBase)InstanceBuilder.Build(_dungeon), _dungeon.Name, false)));
	}

	[Fact]
	public void CaveLevelsAreOneRegionThePlayerReaches()
	{
		Type[] caves = { typeof(RevenantDungeon), typeof(SpawnCaveDungeon), typeof(GoldRogueDungeon) };
		foreach (Type cave in caves)
		{
			for (int seed = 1; seed <= 8; seed++)
			{
				StartRun(cave, seed);
				GridLevel grid = Harness.Grid;
				// The builder's distance fill from the player's start reaches every floor cell.
				Assert.DoesNotContain(Harness.Cells(grid), _p => grid.IsPassable(_p.x, _p.y) && grid.terrain[_p.x, _p.y].PlacementLevel < 0);
				Assert.Empty(Harness.Faults());
			}
		}
	}

	[Fact]
	public void TheFifthDemonKilledOpensTheLibrarysCentre()
	{
		Harness.StartRun(typeof(RaceHuman), typeof(ClassFighter), new DemonLibraryDungeon());
		GridLevel grid = Harness.Grid;
		// The ring round the centre cell (10,10), where the stairs to the library's set piece are.
		GridPos[] ring = Harness.Cells(grid).Where(_p => Math.Max(Math.Abs(_p.x - 10), Math.Abs(_p.y - 10)) == 1).ToArray();
		Type[] demons = { typeof(DemonBoss1), typeof(DemonBoss2), typeof(DemonBoss3), typeof(DemonBoss4), typeof(DemonBoss5) };
		foreach (Type demon in demons)
		{
			Assert.DoesNotContain(ring, _p => grid.IsPassable(_p.x, _p.y));
			GridPos at = Harness.Cells(grid).First(_p => grid.IsEnemy(_p.x, _p.y) && grid.GetEnemy(_p.x, _p.y).GetType() == demon);
			EnemyBase boss = grid.GetEnemy(at.x, at.y);
			// A demon that an earlier kill gave death protection needs a second blow.
			for (int i = 0; i < 3 && boss.Health > 0; i++)
			{
				boss.Health = 1;
				boss.Level = 0;
				Harness.Player.Health = Harness.Player.HealthMax;
				Harness.Post(new AttackEvent(Harness.Player, boss), 10);
			}
		}
		Assert.All(ring, _p => Assert.True(grid.IsPassable(_p.x, _p.y)));
		Assert.Empty(Harness.Faults());
	}
}
