/*
 * Builds the second Mystera Annur puzzle on MysteraPuzzleGenerator02. Build queues a conversion
 * with -20, gives fireball and summon glyphs and a mana potion, then reveals the grid.
 * FinalisePickups places four goats on row 3, two wraiths, a mana pickup at (3,2) and the boss at
 * (3,1), plus the quest trigger and a signpost, then calls the base.
 */
using UnityEngine;

public class MysteraPuzzleDungeon02 : PuzzleDungeonBase
{
	public MysteraPuzzleDungeon02()
	{
		// Same value as the second argument of the MysteraPuzzleBoss02 spawn.
		bossLevel = 2;
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		base.BuildLevel(_gridManager, new MysteraPuzzleGenerator02(), new EgyptTileset(), _isRoot);
		EventManager.AddHandler(new GodPuzzleHandler());
		EventManager.AddEvent(new ConvertGodEvent(typeof(MysteraAnnurHandler), new GodMysteraAnnur(), -20));
		InventoryItem _item = new FireballGlyph();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), _item));
		_item = new SummonGlyph();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), _item));
		_item = new ManaPotionItem();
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
		}, new GridPos(1, 5));
		// Row 3 gets goats at x = 1, 2, 4 and 5, leaving x = 3 empty, in line with the mana at
		// (3,2) and the boss at (3,1).
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGoatMystera), 1, this.myGrid, new GridPos(1, 3), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGoatMystera), 1, this.myGrid, new GridPos(2, 3), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGoatMystera), 1, this.myGrid, new GridPos(4, 3), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGoatMystera), 1, this.myGrid, new GridPos(5, 3), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Wraith), 1, this.myGrid, new GridPos(2, 2), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Wraith), 1, this.myGrid, new GridPos(4, 2), null));
		EventManager.AddEvent(new ManaSpawnEvent(this.myGrid, new GridPos(3, 2)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(MysteraPuzzleBoss02), 2, this.myGrid, new GridPos(3, 1), null));
		this.AddItemEvent(typeof(SignpostSpawnEvent), new object[]
		{
			_text.GetText("Puzzle_Mystera02_Hint")
		}, new GridPos(5, 5));
		base.FinalisePickups();
	}
}
