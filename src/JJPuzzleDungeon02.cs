/*
 * Builds a second Jehora Jeheyu puzzle on the same JJPuzzleGenerator01 layout as the first, using
 * the deep Egypt tileset. The placements match the first puzzle cell for cell, with these changes:
 * imps replace the judges and goblins, the boss is JJPuzzleBoss02 and its cell is revealed, and
 * the quest trigger uses GodPuzzleEvent. The player also starts with a mana potion instead of a
 * health potion.
 */
using UnityEngine;

public class JJPuzzleDungeon02 : PuzzleDungeonBase
{
	public JJPuzzleDungeon02()
	{
		// Same value as the second argument of the JJPuzzleBoss02 spawn at (3,6).
		bossLevel = 4;
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		base.BuildLevel(_gridManager, new JJPuzzleGenerator01(), new EgyptDeepTileset(), _isRoot);
		EventManager.AddHandler(new GodPuzzleHandler());
		EventManager.AddHandler(new JehoraPuzzleHandler(base.GetType()));
		EventManager.AddEvent(new ConvertGodEvent(typeof(JehoraJeheyuHandler), new GodJehoraJeheyu(), -53));
		this.RevealGrid();
		InventoryItem _item = new RevealGlyph();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), _item));
		_item = new MightGlyph();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), _item));
		_item = new SwapGlyph();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), _item));
		_item = new ManaPotionItem();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), _item));
	}

	protected override void FinalisePickups()
	{
		TextManager _text = TextManager.getTextManager();
		this.AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[]
		{
			typeof(GodPuzzleEvent),
			16401
		}, new GridPos(7, 1));
		// Places five level-1 imps in column 1, rows 2-6. Each cell is partially concealed as it
		// is filled, and so is (7,4) below.
		for (int _i = 2; _i <= 6; _i++)
		{
			EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleImpJJ), 1, this.myGrid, new GridPos(1, _i), null));
			this.myGrid.PartiallyConcealGrid(1, _i);
		}
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleImpJJ), 1, this.myGrid, new GridPos(7, 4), null));
		this.myGrid.PartiallyConcealGrid(7, 4);
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleImpJJ), 1, this.myGrid, new GridPos(3, 2), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(JJPuzzleBoss02), 4, this.myGrid, new GridPos(3, 6), null));
		// Queued right after the boss spawn, for the same cell.
		EventManager.AddEvent(new RevealEvent(this.myGrid, 3, 6));
		EventManager.AddEvent(new ItemSpawnEvent(this.myGrid, new GridPos(5, 1), new SwordItem()));
		EventManager.AddEvent(new ItemSpawnEvent(this.myGrid, new GridPos(5, 5), new ShieldItem()));
		this.AddItemEvent(typeof(SignpostSpawnEvent), new object[]
		{
			_text.GetText("Puzzle_JJ02_Hint")
		}, new GridPos(5, 7));
		base.FinalisePickups();
	}
}
