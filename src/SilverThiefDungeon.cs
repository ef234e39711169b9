/*
 * Builds a standard dungeon where the only regular enemy is SilverThiefArmour and there are no
 * altars, shops or glyph pickups. It gives the player a journal and a SwapGlyph and registers
 * SilverThiefHandler. Before normal enemy placement it scatters six ThiefTreasure spawns, each
 * carrying one item.
 */
using UnityEngine;
public class SilverThiefDungeon : DungeonBuilderBase
{
	public SilverThiefDungeon():base()
	{
		enemyLowerBound = 0.8f;
		enemyUpperBound = 0.4f;
		enemyToughness = 1.2f;
		bossLevel = 9;
		bossTypeList.Add(typeof(SilverThiefBoss));
	}
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
		enemyTypeList.Clear();
		// Cleared after base.Build, so BuildLevel uses only this type.
		enemyTypeList.Add(typeof(SilverThiefArmour));
		base.BuildLevel(_gridManager, new StandardGenerator(20,20,2,2,false), new DungeonTileset(),_isRoot);
		// The two grants and the handler are queued after BuildLevel has run.
		InventoryItem a = new ThiefJournalItem_02();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), a));
		a = new SwapGlyph();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), a));
		EventManager.AddHandler(new SilverThiefHandler());
	}
	
	protected override void PlaceAltars()
	{
	}
	
	public override void PlaceShops()
	{
	}
	
	public override void SetGlyphs()
	{
		base.SetGlyphs();
		// Set after base.SetGlyphs.
		glyphNumber = 0;
	}
	
	public override void PlaceEnemies(float _placeWeight, float _upperBound)
	{
		// The first treasure is placed at a cell found from the player's position; the other five
		// use random clear cells.
		GridPos _glyphPos = myGrid.FindRandomSuitableItemPos(new GridPos(playerPos.x, playerPos.y));
		// The Occupied flag is ORed onto the cell's existing flags, so the cell is marked taken
		// before the next position is picked.
		myGrid.SetGridFlags(_glyphPos, myGrid.GetGridFlags(_glyphPos) | GridFlags.Occupied);
		EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 1, myGrid, _glyphPos, new RevealGlyph()));
		
		_glyphPos = myGrid.GetRandomClearGridPos();
		myGrid.SetGridFlags(_glyphPos, myGrid.GetGridFlags(_glyphPos) | GridFlags.Occupied);
		EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 1, myGrid, _glyphPos, new FirstStrikeGlyph()));
		
		_glyphPos = myGrid.GetRandomClearGridPos();
		myGrid.SetGridFlags(_glyphPos, myGrid.GetGridFlags(_glyphPos) | GridFlags.Occupied);
		EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 7, myGrid, _glyphPos, new HealthPendantItem()));
		
		_glyphPos = myGrid.GetRandomClearGridPos();
		myGrid.SetGridFlags(_glyphPos, myGrid.GetGridFlags(_glyphPos) | GridFlags.Occupied);
		EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 5, myGrid, _glyphPos, new WallBlastGlyph()));
		
		_glyphPos = myGrid.GetRandomClearGridPos();
		myGrid.SetGridFlags(_glyphPos, myGrid.GetGridFlags(_glyphPos) | GridFlags.Occupied);
		EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 3, myGrid, _glyphPos, new PetrifyGlyph()));
		
		_glyphPos = myGrid.GetRandomClearGridPos();
		myGrid.SetGridFlags(_glyphPos, myGrid.GetGridFlags(_glyphPos) | GridFlags.Occupied);
		EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 9, myGrid, _glyphPos, new FireballGlyph()));
		
		// Runs only after all six treasure spawns are queued and their cells flagged.
		base.PlaceEnemies(_placeWeight,_upperBound);
	}
}
