/*
 * Builds the second Glowing Guardian ice-cave puzzle from GGPuzzleGenerator02. Instead of
 * revealing the whole grid, Build reveals only selected cells and then gives the player a venom
 * sword and a health potion. FinalisePickups queues the quest trigger, four zombies, a troll, a
 * stronger zombie, the boss and a signpost, then calls the base.
 */
using UnityEngine;

public class GGPuzzleDungeon02 : PuzzleDungeonBase
{
	public GGPuzzleDungeon02()
	{
		// Same value as the second argument of the GGPuzzleBoss02 spawn at (2,8).
		bossLevel = 4;
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		base.BuildLevel(_gridManager, new GGPuzzleGenerator02(), new IceCaveTileset(), _isRoot);
		EventManager.AddHandler(new GodPuzzleHandler());
		EventManager.AddEvent(new ConvertGodEvent(typeof(GlowingGuardianHandler), new GodGlowingGuardian(), -25));
		// Reveals every column from row 4 upward. Together with the next loop, this leaves row 0
		// and the first and last columns of rows 1-3 as they were.
		for (int _x = 0; _x < this.myGrid.xBlocks; _x++)
		{
			for (int _y = 4; _y < this.myGrid.yBlocks; _y++)
			{
				this.myGrid.RevealGrid(_x, _y);
			}
		}
		// Skips the outer columns: with xBlocks = 5 it reveals x = 1 to 3 on rows 1 to 3.
		for (int _x2 = 1; _x2 < this.myGrid.xBlocks - 1; _x2++)
		{
			for (int _y2 = 1; _y2 < 4; _y2++)
			{
				this.myGrid.RevealGrid(_x2, _y2);
			}
		}
		InventoryItem _item = new VenomSwordItem();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), _item));
		_item = new HealthPotionItem();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), _item));
	}

	protected override void FinalisePickups()
	{
		TextManager _text = TextManager.getTextManager();
		this.AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[]
		{
			typeof(GodPuzzleEvent),
			16385
		}, new GridPos(2, 2));
		// The four level-1 zombies sit on the corners of the 3 by 3 square centred on (2,6).
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieGG), 1, this.myGrid, new GridPos(1, 5), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieGG), 1, this.myGrid, new GridPos(3, 5), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieGG), 1, this.myGrid, new GridPos(3, 7), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieGG), 1, this.myGrid, new GridPos(1, 7), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTrollGG), 3, this.myGrid, new GridPos(2, 4), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieGG03), 2, this.myGrid, new GridPos(0, 6), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(GGPuzzleBoss02), 4, this.myGrid, new GridPos(2, 8), null));
		this.AddItemEvent(typeof(SignpostSpawnEvent), new object[]
		{
			_text.GetText("Puzzle_GG02_Hint")
		}, new GridPos(2, 7));
		base.FinalisePickups();
	}
}
