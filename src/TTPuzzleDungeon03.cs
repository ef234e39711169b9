/*
 * Builds a Tikki Tooki set-piece floor on the swamp ruin tileset. Build registers GodPuzzleHandler
 * and a TikkiTookiPuzzleHandler keyed by this type, queues a ConvertGodEvent, reveals the grid,
 * then partially conceals three cells and grants a charm. FinalisePickups places a quest trigger,
 * three shop spawns, five MeatMen, the boss and a hint signpost, runs the base clean-up, and
 * finally sets the player's gold.
 */
using UnityEngine;

public class TTPuzzleDungeon03 : PuzzleDungeonBase
{
	public TTPuzzleDungeon03()
	{
		bossLevel = 1;
	}
	
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		base.BuildLevel(_gridManager, new TikkiTookiSetPieceGenerator(), new SwampRuinTileset(), _isRoot);
		
		EventManager.AddHandler(new GodPuzzleHandler());
		EventManager.AddHandler(new TikkiTookiPuzzleHandler(this.GetType()));
		EventManager.AddEvent(new ConvertGodEvent(typeof(TikkiTookiHandler), new GodTikkiTooki(), -22));
		
		RevealGrid();
		
		// These calls come after RevealGrid. (11, 12) is also the cell where FinalisePickups
		// spawns TikkiPuzzleBoss03.
		myGrid.PartiallyConcealGrid(9, 13);
        myGrid.PartiallyConcealGrid(10, 13);
        myGrid.PartiallyConcealGrid(11, 12);
		
		InventoryItem item = new TikkiCharmItem();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
	}
	
	
	protected override void FinalisePickups()
	{	
		TextManager textManager = TextManager.getTextManager();
		
		// The quest trigger goes through AddItemEvent with its event type and an argument array,
		// rather than being queued on EventManager like the shops below.
		AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[] { typeof(GodPuzzleEvent), 16391 }, new GridPos(9, 8));
		EventManager.AddEvent(new ShopSpawnEvent(myGrid, new GridPos(7, 8), new HealthPotionItem()));
		EventManager.AddEvent(new ShopSpawnEvent(myGrid, new GridPos(7, 11), new VenomSwordItem()));
		EventManager.AddEvent(new ShopSpawnEvent(myGrid, new GridPos(12, 9), new BadgeOfHonourItem()));
		
		EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 1, myGrid, new GridPos(8, 12), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 1, myGrid, new GridPos(12, 8), null));
		// The MeatMen at (9, 9) and (9, 7) sit directly either side of the quest trigger at (9,
		// 8).
		EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 1, myGrid, new GridPos(9, 9), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 1, myGrid, new GridPos(9, 7), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 1, myGrid, new GridPos(7, 9), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TikkiPuzzleBoss03), 1, myGrid, new GridPos(11, 12), null));
		
		// The hint text is looked up by key through textManager; this is the only use of it in
		// this method.
		AddItemEvent(typeof(SignpostSpawnEvent), new object[] { textManager.GetText("Puzzle_Tikki03_Hint") }, new GridPos(10, 10));
		
		base.FinalisePickups();
		
		// Gold is assigned directly rather than through an event, after the base call, so it
		// becomes exactly 100 whatever the player held.
		GameManager.player.Gold = 100;
	}
}
