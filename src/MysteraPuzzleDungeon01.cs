/*
 * Builds the first Mystera Annur puzzle. Build lays out MysteraPuzzleGenerator01 on an Egypt
 * tileset, registers the god-puzzle handler, queues a conversion with -2, gives a fireball glyph
 * and reveals the grid. FinalisePickups queues the quest trigger at (3,3), two goats and three
 * gorgons on rows 0, 3 and 6, a mana pickup, the boss at (0,3) and a signpost at (2,3), then calls
 * the base.
 */
using UnityEngine;

public class MysteraPuzzleDungeon01 : PuzzleDungeonBase
{
	public MysteraPuzzleDungeon01()
	{
		// Same value as the second argument of the MysteraPuzzleBoss01 spawn.
		bossLevel = 2;
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		base.BuildLevel(_gridManager, new MysteraPuzzleGenerator01(), new EgyptTileset(), _isRoot);
		EventManager.AddHandler(new GodPuzzleHandler());
		EventManager.AddEvent(new ConvertGodEvent(typeof(MysteraAnnurHandler), new GodMysteraAnnur(), -2));
		InventoryItem _item = new FireballGlyph();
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
		}, new GridPos(3, 3));
		// Rows 0 and 6 repeat the same x positions, 2 and 4. The gorgon at (6,3) is on the boss's
		// row, at the opposite side.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGoatMystera), 1, this.myGrid, new GridPos(2, 0), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Gorgon), 1, this.myGrid, new GridPos(4, 0), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Gorgon), 1, this.myGrid, new GridPos(6, 3), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGoatMystera), 1, this.myGrid, new GridPos(2, 6), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Gorgon), 1, this.myGrid, new GridPos(4, 6), null));
		EventManager.AddEvent(new ManaSpawnEvent(this.myGrid, new GridPos(3, 4)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(MysteraPuzzleBoss01), 2, this.myGrid, new GridPos(0, 3), null));
		this.AddItemEvent(typeof(SignpostSpawnEvent), new object[]
		{
			_text.GetText("Puzzle_Mystera01_Hint")
		}, new GridPos(2, 3));
		base.FinalisePickups();
	}
}
