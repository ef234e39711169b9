/*
 * Builds the first Glowing Guardian ice-cave puzzle. Build creates the grid from
 * GGPuzzleGenerator01, registers the god-puzzle handler, queues a conversion with -3 and reveals
 * the grid. FinalisePickups queues the quest trigger, a row of zombies, two stronger minions, the
 * boss and a hint signpost, then calls the base.
 */
using UnityEngine;

public class GGPuzzleDungeon01 : PuzzleDungeonBase
{
	public GGPuzzleDungeon01()
	{
		// Equal to the second argument of the GGPuzzleBoss01 spawn at (3,1).
		bossLevel = 3;
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		base.BuildLevel(_gridManager, new GGPuzzleGenerator01(), new IceCaveTileset(), _isRoot);
		EventManager.AddHandler(new GodPuzzleHandler());
		EventManager.AddEvent(new ConvertGodEvent(typeof(GlowingGuardianHandler), new GodGlowingGuardian(), -3));
		this.RevealGrid();
	}

	protected override void FinalisePickups()
	{
		TextManager _text = TextManager.getTextManager();
		this.AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[]
		{
			typeof(GodPuzzleEvent),
			16385
		}, new GridPos(3, 3));
		// Five level-1 PuzzleZombieGG fill row 6 from x = 1 to x = 5.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieGG), 1, this.myGrid, new GridPos(1, 6), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieGG), 1, this.myGrid, new GridPos(2, 6), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieGG), 1, this.myGrid, new GridPos(3, 6), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieGG), 1, this.myGrid, new GridPos(4, 6), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieGG), 1, this.myGrid, new GridPos(5, 6), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGorgonGG), 2, this.myGrid, new GridPos(1, 4), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieGG02), 2, this.myGrid, new GridPos(5, 4), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(GGPuzzleBoss01), 3, this.myGrid, new GridPos(3, 1), null));
		this.AddItemEvent(typeof(SignpostSpawnEvent), new object[]
		{
			_text.GetText("Puzzle_GG01_Hint")
		}, new GridPos(3, 4));
		base.FinalisePickups();
	}
}
