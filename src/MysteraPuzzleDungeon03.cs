/*
 * Builds the Mystera Annur temple set piece. Build queues a conversion with -90, gives swap,
 * might, wall blast and summon glyphs, and reveals the grid. FinalisePickups places the quest
 * trigger at (7,11), with a MoveEvent to (7,10) queued straight after it. It then adds a fireball
 * glyph at (7,2), two bosses in column 7 and a signpost before calling the base.
 */
using UnityEngine;

public class MysteraPuzzleDungeon03 : PuzzleDungeonBase
{
	public MysteraPuzzleDungeon03()
	{
		bossLevel = 2;
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		base.BuildLevel(_gridManager, new MysteraTempleSetPieceGenerator(), new EgyptTileset(), _isRoot);
		EventManager.AddHandler(new GodPuzzleHandler());
		EventManager.AddEvent(new ConvertGodEvent(typeof(MysteraAnnurHandler), new GodMysteraAnnur(), -90));
		InventoryItem _item = new SwapGlyph();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), _item));
		_item = new MightGlyph();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), _item));
		_item = new WallBlastGlyph();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), _item));
		_item = new SummonGlyph();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), _item));
		this.RevealGrid();
	}

	protected override void FinalisePickups()
	{
		TextManager _text = TextManager.getTextManager();
		this.AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[]
		{
			typeof(GodPuzzleEvent),
			16393
		}, new GridPos(7, 11));
		EventManager.AddEvent(new MoveEvent(7, 10));
		EventManager.AddEvent(new ItemSpawnEvent(this.myGrid, new GridPos(7, 2), new FireballGlyph()));
		// Only this boss at (7,3), spawned with bossLevel's value, gets a RevealEvent;
		// MysteraPuzzleBoss03_2 at (7,5) is spawned with 1 and gets none.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(MysteraPuzzleBoss03), 2, this.myGrid, new GridPos(7, 3), null));
		EventManager.AddEvent(new RevealEvent(this.myGrid, 7, 3));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(MysteraPuzzleBoss03_2), 1, this.myGrid, new GridPos(7, 5), null));
		this.AddItemEvent(typeof(SignpostSpawnEvent), new object[]
		{
			_text.GetText("Puzzle_Mystera03_Hint")
		}, new GridPos(9, 11));
		base.FinalisePickups();
	}
}
