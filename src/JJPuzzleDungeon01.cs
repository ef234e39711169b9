/*
 * Builds the first Jehora Jeheyu puzzle on an Egypt tileset. Build adds the god-puzzle handler and
 * a JehoraPuzzleHandler for this dungeon's type, queues a conversion with 0, and reveals the grid.
 * It then gives the player reveal, might and swap glyphs and a health potion. FinalisePickups
 * queues a JehoraPuzzleEvent quest trigger, a column of judges, two goblins, the boss, a sword, a
 * shield and a signpost.
 */
using UnityEngine;

public class JJPuzzleDungeon01 : PuzzleDungeonBase
{
	public JJPuzzleDungeon01()
	{
		bossLevel = 2;
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		base.BuildLevel(_gridManager, new JJPuzzleGenerator01(), new EgyptTileset(), _isRoot);
		EventManager.AddHandler(new GodPuzzleHandler());
		// base.GetType() still returns the runtime type, here JJPuzzleDungeon01, and not
		// PuzzleDungeonBase.
		EventManager.AddHandler(new JehoraPuzzleHandler(base.GetType()));
		EventManager.AddEvent(new ConvertGodEvent(typeof(JehoraJeheyuHandler), new GodJehoraJeheyu(), 0));
		this.RevealGrid();
		InventoryItem _item = new RevealGlyph();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), _item));
		_item = new MightGlyph();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), _item));
		_item = new SwapGlyph();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), _item));
		_item = new HealthPotionItem();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), _item));
	}

	protected override void FinalisePickups()
	{
		TextManager _text = TextManager.getTextManager();
		this.AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[]
		{
			typeof(JehoraPuzzleEvent),
			16401
		}, new GridPos(7, 1));
		// Runs for y = 2 to 6 inclusive. It places five level-10 PuzzleJudgeJJ in column 1 and
		// partially conceals each of those cells directly on the grid, not through an event.
		for (int _i = 2; _i <= 6; _i++)
		{
			EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleJudgeJJ), 10, this.myGrid, new GridPos(1, _i), null));
			this.myGrid.PartiallyConcealGrid(1, _i);
		}
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGoblinJJ), 1, this.myGrid, new GridPos(7, 4), null));
		this.myGrid.PartiallyConcealGrid(7, 4);
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGoblinJJ), 1, this.myGrid, new GridPos(3, 2), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(JJPuzzleBoss01), 2, this.myGrid, new GridPos(3, 6), null));
		EventManager.AddEvent(new ItemSpawnEvent(this.myGrid, new GridPos(5, 1), new SwordItem()));
		EventManager.AddEvent(new ItemSpawnEvent(this.myGrid, new GridPos(5, 5), new ShieldItem()));
		this.AddItemEvent(typeof(SignpostSpawnEvent), new object[]
		{
			_text.GetText("Puzzle_JJ01_Hint")
		}, new GridPos(5, 7));
		base.FinalisePickups();
	}
}
