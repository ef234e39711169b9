/*
 * Builds one fixed earth puzzle level on the swamp tileset. Build lays out myGrid from
 * EarthPuzzleGenerator03, registers the god-puzzle handler, queues a god conversion, gives the
 * player a petrify glyph and a swap glyph, and reveals the grid. FinalisePickups then queues each
 * placed object through EventManager: a quest trigger, pickups on row 0, blood, a block of poison
 * plants, blocker cells, three golems, an acid plant, the boss and a signpost. It hands over to
 * the base class last.
 */
using UnityEngine;

public class EarthPuzzleDungeon03 : PuzzleDungeonBase
{
	public EarthPuzzleDungeon03()
	{
		// Same value as the second argument of the EarthPuzzleBoss03 spawn in FinalisePickups.
		bossLevel = 2;
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		// Base setup runs before the level-specific layout, handlers and events that follow it.
		base.Build(_gridManager, _isRoot);
		base.BuildLevel(_gridManager, new EarthPuzzleGenerator03(), new SwampTileset(), _isRoot);
		EventManager.AddHandler(new GodPuzzleHandler());
		// Queued with the EarthmotherHandler type, a new GodEarthmother and 0 as the third
		// argument; the other puzzle dungeons pass different integers in that slot.
		EventManager.AddEvent(new ConvertGodEvent(typeof(EarthmotherHandler), new GodEarthmother(), 0));
		// One variable is reused, but each glyph is a new instance queued in its own
		// InventoryAddItemEvent for the current player.
		InventoryItem _item = new PetrifyGlyph();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), _item));
		_item = new SwapGlyph();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), _item));
		this.RevealGrid();
	}

	protected override void FinalisePickups()
	{
		TextManager _text = TextManager.getTextManager();
		// The cast stores the quest value as a boxed int, like the integer literals the other
		// puzzle dungeons place in this slot.
		this.AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[]
		{
			typeof(GodPuzzleEvent),
			(int)GlobalConstants.carvedRuneMinervaPossible
		}, new GridPos(1, 13));
		EventManager.AddEvent(new ItemSpawnEvent(this.myGrid, new GridPos(1, 0), new SummonGlyph()));
		EventManager.AddEvent(new ItemSpawnEvent(this.myGrid, new GridPos(2, 0), new FireballGlyph()));
		EventManager.AddEvent(new ItemSpawnEvent(this.myGrid, new GridPos(3, 0), new FirstStrikeGlyph()));
		EventManager.AddEvent(new ItemSpawnEvent(this.myGrid, new GridPos(0, 0), new ManaPotionItem()));
		// The inner loop runs only for y = 3, so blood is queued on exactly three cells: (0,3),
		// (1,3) and (2,3).
		for (int _x = 0; _x < 3; _x++)
		{
			for (int _y = 3; _y < 4; _y++)
			{
				EventManager.AddEvent(new BloodSpawnEvent(this.myGrid, new GridPos(_x, _y)));
			}
		}
		// Columns 0-2 across rows 4-12 form a 3 by 9 block, which queues 27 level-1 poison plants.
		for (int _x2 = 0; _x2 < 3; _x2++)
		{
			for (int _y2 = 4; _y2 < 13; _y2++)
			{
				EventManager.AddEvent(new EnemySpawnEvent(typeof(PoisonPlant), 1, this.myGrid, new GridPos(_x2, _y2), null));
			}
		}
		// Blockers cover row 0 up to x = 3 and columns 0-2 of rows 13 and 14. Several of these
		// cells also receive a pickup, the quest trigger or the signpost queued in this method.
		EventManager.AddEvent(new SpawnBlockerEvent(this.myGrid, new GridPos(0, 0)));
		EventManager.AddEvent(new SpawnBlockerEvent(this.myGrid, new GridPos(1, 0)));
		EventManager.AddEvent(new SpawnBlockerEvent(this.myGrid, new GridPos(2, 0)));
		EventManager.AddEvent(new SpawnBlockerEvent(this.myGrid, new GridPos(3, 0)));
		EventManager.AddEvent(new SpawnBlockerEvent(this.myGrid, new GridPos(0, 13)));
		EventManager.AddEvent(new SpawnBlockerEvent(this.myGrid, new GridPos(1, 13)));
		EventManager.AddEvent(new SpawnBlockerEvent(this.myGrid, new GridPos(2, 13)));
		EventManager.AddEvent(new SpawnBlockerEvent(this.myGrid, new GridPos(0, 14)));
		EventManager.AddEvent(new SpawnBlockerEvent(this.myGrid, new GridPos(1, 14)));
		EventManager.AddEvent(new SpawnBlockerEvent(this.myGrid, new GridPos(2, 14)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGolemEarth02), 1, this.myGrid, new GridPos(0, 1), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGolemEarth02), 1, this.myGrid, new GridPos(1, 1), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGolemEarth02), 1, this.myGrid, new GridPos(2, 1), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(AcidPlant), 1, this.myGrid, new GridPos(4, 14), null));
		// A RevealEvent for the same cell (1,2) is queued directly after this spawn.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(EarthPuzzleBoss03), 2, this.myGrid, new GridPos(1, 2), null));
		EventManager.AddEvent(new RevealEvent(this.myGrid, 1, 2));
		this.AddItemEvent(typeof(SignpostSpawnEvent), new object[]
		{
			_text.GetText("Puzzle_Earth03_Hint")
		}, new GridPos(0, 14));
		// Called only after all of this level's events are queued.
		base.FinalisePickups();
	}
}
