/*
 * Builds the last Glowing Guardian puzzle on the GlowingGuardianMazeSetPieceGenerator layout.
 * Build reveals the grid and gives the player one health potion plus 24 RubbishItem entries.
 * FinalisePickups places the quest trigger, a dense run of enemies from row 14 down to row 4, and
 * a signpost. Last comes the boss at (1,2), whose cell is revealed right after it is spawned. The
 * base FinalisePickups runs once all of these are queued.
 */
using UnityEngine;

public class GGPuzzleDungeon03 : PuzzleDungeonBase
{
	public GGPuzzleDungeon03()
	{
		// Same value as the second argument of the GGPuzzleBoss03 spawn; at 10 it is the highest
		// bossLevel among these dungeons.
		bossLevel = 10;
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		base.BuildLevel(_gridManager, new GlowingGuardianMazeSetPieceGenerator(), new IceCaveTileset(), _isRoot);
		EventManager.AddHandler(new GodPuzzleHandler());
		EventManager.AddEvent(new ConvertGodEvent(typeof(GlowingGuardianHandler), new GodGlowingGuardian(), 0));
		this.RevealGrid();
		InventoryItem _item = new HealthPotionItem();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), _item));
		// Each pass creates a new RubbishItem, so 24 separate items are queued; with the potion
		// that makes 25 inventory additions.
		for (int _i = 0; _i < 24; _i++)
		{
			_item = new RubbishItem();
			EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), _item));
		}
	}

	protected override void FinalisePickups()
	{
		TextManager _text = TextManager.getTextManager();
		this.AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[]
		{
			typeof(GodPuzzleEvent),
			16385
		}, new GridPos(1, 12));
		// Six PuzzleZombieGG03 are spawned with 10 as the second argument: one at (1,14), a full
		// row at y = 11, and two more at (1,10) and (1,9).
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieGG03), 10, this.myGrid, new GridPos(1, 14), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieGG03), 10, this.myGrid, new GridPos(0, 11), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieGG03), 10, this.myGrid, new GridPos(1, 11), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieGG03), 10, this.myGrid, new GridPos(2, 11), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieGG03), 10, this.myGrid, new GridPos(1, 10), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieGG03), 10, this.myGrid, new GridPos(1, 9), null));
		// Rows 4-9 are then filled one enemy per cell, with values from 3 to 7, so most of those
		// cells get a different enemy type.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Gorgon), 7, this.myGrid, new GridPos(0, 9), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 7, this.myGrid, new GridPos(2, 9), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Zombie), 3, this.myGrid, new GridPos(1, 8), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 3, this.myGrid, new GridPos(0, 8), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 5, this.myGrid, new GridPos(1, 7), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Wraith), 3, this.myGrid, new GridPos(2, 8), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Wraith), 3, this.myGrid, new GridPos(0, 7), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Wraith), 3, this.myGrid, new GridPos(1, 6), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Golem), 3, this.myGrid, new GridPos(2, 7), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Vampire), 3, this.myGrid, new GridPos(0, 5), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Goat), 6, this.myGrid, new GridPos(1, 5), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(DragonSpawn), 5, this.myGrid, new GridPos(2, 5), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Shade), 3, this.myGrid, new GridPos(1, 4), null));
		this.AddItemEvent(typeof(SignpostSpawnEvent), new object[]
		{
			_text.GetText("Puzzle_GG03_Hint")
		}, new GridPos(1, 13));
		// Queued after the signpost, and the RevealEvent for (1,2) follows it directly.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(GGPuzzleBoss03), 10, this.myGrid, new GridPos(1, 2), null));
		EventManager.AddEvent(new RevealEvent(this.myGrid, 1, 2));
		base.FinalisePickups();
	}
}
