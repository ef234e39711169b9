/*
 * Defines easy practice versions of the class dungeons as DungeonBuilderBase subclasses. A
 * constructor sets enemy bounds, toughness, boss level and boss types. All builders except the
 * monk sub-dungeon also turn trophy drops off and rate the dungeon Easy. Build normally calls
 * base.Build, marks the dungeon as not a value dungeon and replaces enemyTypeList before handing a
 * generator and tileset to BuildLevel; some builders then queue starting items or register
 * handlers on EventManager. The overridden hooks (PlaceAltars, PlaceShops, SetGlyphs,
 * PopulatePickups, PlaceEnemies, FinalisePickups) do one of three things: skip the base step,
 * adjust inherited state after it, or queue fixed spawns before or after it. That inherited state
 * includes itemList, glyphPool, glyphNumber, bossTypeList and myGrid.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Practice variants of class dungeons - easy versions for learning basics
/// </summary>

public class EasyGnomeDungeon : DungeonBuilderBase
{
	public EasyGnomeDungeon()
	{
		enemyLowerBound = 0.3f;
		enemyUpperBound = 0.9f;
		enemyToughness = 0.9f;

		bossTypeList.Add(typeof(EasyWraithBoss));
		trophyDrops = false;
		difficultyRating = Difficulty.Easy;
	}

	public override void Build( GridManager _gridManager, bool _isRoot )
	{
		base.Build( _gridManager, _isRoot );

		// Written after base.Build, so this value is the one in place when BuildLevel runs.
		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

		// Clearing drops whatever base.Build left in the list, so only the four types added here
		// are present when BuildLevel is called. The same clear-then-add pattern appears in each
		// Build below that calls base.Build.
		enemyTypeList.Clear();
		enemyTypeList.Add( typeof(Imp) );
		enemyTypeList.Add( typeof(Bandit) );
		enemyTypeList.Add( typeof(Wraith) );
		enemyTypeList.Add( typeof(DragonSpawn) );

		BuildLevel( _gridManager, new OpenAreaGenerator( 30, 20, 20, 2, 2, true ), new DungeonTileset(), _isRoot );
	}
}

public class EasyMonkDungeon : DungeonBuilderBase
{
	public EasyMonkDungeon()
	{
		enemyLowerBound = 0.5f;
		enemyUpperBound = 0.6f;
		enemyToughness = 0.9f;

		bossTypeList.Add( typeof(EasyMonkBoss) );
		// One sub-dungeon instance is created per EasyMonkDungeon; it builds its own arena and
		// spawns its own boss.
		childDungeons.Add( new EasyMonkSubDungeon() );
		trophyDrops = false;
		difficultyRating = Difficulty.Easy;
	}

	public override void Build( GridManager _gridManager, bool _isRoot )
	{
		base.Build( _gridManager, _isRoot );

		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

		enemyTypeList.Clear();
		enemyTypeList.Add( typeof(Goblin) );
		enemyTypeList.Add( typeof(MeatMan) );
		enemyTypeList.Add( typeof( EasyMonkMeat ) );
		enemyTypeList.Add( typeof(Gorgon) );

		BuildLevel( _gridManager, new EasyMonkLabyrinthGenerator( true, 3, 45, false ), new ForestTileset(), _isRoot );

		// The handler is registered only after BuildLevel has returned.
		EventManager.AddHandler( new EasyMonkHandler() );
	}

	protected override void PlaceAltars()
	{
		// No altars in practice dungeon
	}

	public override void PlaceShops()
	{
		// No shops in practice dungeon
	}

	public override void SetGlyphs()
	{
		base.SetGlyphs();
		// Assigned after base.SetGlyphs, so this pool and count replace whatever the base chose;
		// the count equals the pool's three entries.
		glyphPool = new List<System.Type>() {typeof(RevealGlyph), typeof(MightGlyph), typeof(SummonGlyph)};
		glyphNumber = 3;
	}

	public override void PopulatePickups()
	{
		base.PopulatePickups();

		// Tweak item pool for practice dungeon
		List<SpawnPickupEventBase> replace = new List<SpawnPickupEventBase>();
		// Matches are gathered into a separate list because removing from itemList while this
		// foreach enumerates it would throw InvalidOperationException. GetType equality matches
		// the exact class only, not subclasses.
		foreach( SpawnPickupEventBase e in itemList )
		{
			if( e.GetType() == typeof( ItemSpawnEvent ) )
			{
				if( ((ItemSpawnEvent) e).item.GetType() == typeof( ManaPotionItem ) )
				{
					replace.Add( e );
				}

				// Health potions are collected too, but the loop below gives them no replacement,
				// so they simply leave the pool.
				if( ((ItemSpawnEvent) e).item.GetType() == typeof( HealthPotionItem ) )
				{
					replace.Add( e );
				}
			}

			if( e.GetType() == typeof( ManaSpawnEvent ) )
			{
				replace.Add( e );
			}
		}

		// Example: a pool with two mana potions, one health potion and one ManaSpawnEvent ends
		// with two health-potion item events and one AttackSpawnEvent, and no health potion of its
		// own.
		foreach( SpawnPickupEventBase e in replace )
		{
			itemList.Remove( e );
			if( e is ItemSpawnEvent && ((ItemSpawnEvent) e).item.GetType() == typeof( ManaPotionItem ) )
			{
				AddItemEvent( typeof( ItemSpawnEvent ), MakeTypeChooser( typeof( HealthPotionItem ) ) );
			}
			if( e.GetType() == typeof( ManaSpawnEvent ) )
			{
				AddItemEvent( typeof( AttackSpawnEvent ) );
			}
		}
	}
}

public class EasyMonkSubDungeon : DungeonBuilderBase
{
	/// <summary>
	/// Sets none of the fields the other builders set, so bounds, boss list, trophy drops and
	/// difficulty stay at whatever DungeonBuilderBase gives them.
	/// </summary>
	public EasyMonkSubDungeon() { }

	/// <summary>
	/// Skips base.Build and any enemy list setup and goes straight to BuildLevel.
	/// </summary>
	public override void Build( GridManager _gridManager, bool _isRoot )
	{
		BuildLevel( _gridManager, new TaurogColosseumSetPieceGenerator(), new DungeonPainTileset(), _isRoot );

		// Reveal the whole dungeon
		for( int i = 0; i < myGrid.xBlocks; i++ )
		{
			for( int j = 0; j < myGrid.yBlocks; j++ )
			{
				// Queues one reveal event per block, so a grid of 4 by 3 blocks queues 12 events.
				// The loop reads myGrid's block counts only after BuildLevel has run.
				EventManager.AddEvent( new PartiallyRevealEvent( myGrid, i, j ) );
			}
		}
	}

	protected override void FinalisePickups()
	{
		// Add boss
		EventManager.AddEvent( new EnemySpawnEvent( typeof( EasyMonkBoss ), 10, myGrid, new GridPos( 7, 5 ), null ) );

		// The level-10 boss at cell (7,5) is queued before anything base.FinalisePickups adds.
		base.FinalisePickups();
	}
}

public class EasyBerserkerDungeon : DungeonBuilderBase
{
	public EasyBerserkerDungeon()
	{
		enemyLowerBound = 0.5f;
		enemyUpperBound = 0.6f;
		enemyToughness = 0.9f;

		bossTypeList.Add( typeof(EasyWarlockBoss) );
		trophyDrops = false;
		difficultyRating = Difficulty.Easy;
	}

	public override void Build( GridManager _gridManager, bool _isRoot )
	{
		base.Build( _gridManager, _isRoot );

		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

		enemyTypeList.Clear();
		enemyTypeList.Add( typeof(EasyBerserkerGoat) );
		enemyTypeList.Add( typeof(EasyBerserkerWarlock) );
		enemyTypeList.Add( typeof(EasyBerserkerTroll) );
		enemyTypeList.Add( typeof(EasyBerserkerZombie) );

		BuildLevel( _gridManager, new StandardGenerator( 20, 20, 4, 4, true ), new DungeonTileset(), _isRoot );
	}

	protected override void PlaceAltars()
	{
		// No altars in practice dungeon
	}

	public override void SetGlyphs()
	{
		base.SetGlyphs();
		// Only the count is overridden after base.SetGlyphs; the pool stays as the base built it.
		glyphNumber = 0;
	}
}

public class EasyAssassinDungeon : DungeonBuilderBase
{
	public EasyAssassinDungeon()
	{
		enemyLowerBound = 0.5f;
		enemyUpperBound = 0.6f;
		enemyToughness = 1.1f;
		bossLevel = 7;

		bossTypeList.Add( typeof(EasyAssassinBoss) );
		trophyDrops = false;
		difficultyRating = Difficulty.Easy;
	}
	
	public override void Build( GridManager _gridManager, bool _isRoot )
	{
		base.Build( _gridManager, _isRoot );
		
		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
		
		enemyTypeList.Clear();
		enemyTypeList.Add( typeof(FrozenZombie) );
		enemyTypeList.Add( typeof(EasyAssassinTroll) );
		enemyTypeList.Add( typeof(MeatMan) );

		BuildLevel( _gridManager, new OpenAreaGenerator( 40, 20, 20, 1, 5, true ), new IceCaveTileset(), _isRoot );

		// The contract is handed over through a queued InventoryAddItemEvent, with the player
		// looked up when the event is constructed.
		InventoryItem answerKey = new AssassinContractItem_01();
		EventManager.AddEvent( new InventoryAddItemEvent( PlayerObject.GetPlayer(), answerKey ) );
	}

	protected override void PlaceAltars()
	{
		// No altars in practice dungeon
	}

	public override void SetGlyphs()
	{
		base.SetGlyphs();
		glyphPool = new List<System.Type>() {typeof(MightGlyph), typeof(PetrifyGlyph)};
		glyphNumber = 2;
	}

	/// <summary>
	/// Queues fixed spawns ahead of base.FinalisePickups, all with a default-constructed GridPos.
	/// </summary>
	protected override void FinalisePickups()
	{
		var text = TextManager.getTextManager();

		// Spawn enemies initially
		EventManager.AddEvent( new EnemySpawnEvent( typeof(FrozenZombie), 5, myGrid, new GridPos(), null ) );
		EventManager.AddEvent( new EnemySpawnEvent( typeof(FrozenZombie), 5, myGrid, new GridPos(), null ) );
		EventManager.AddEvent( new EnemySpawnEvent( typeof(FrozenZombie), 5, myGrid, new GridPos(), null ) );

		EventManager.AddEvent( new EnemySpawnEvent( typeof(MeatMan), 4, myGrid, new GridPos(), null ) );
		EventManager.AddEvent( new EnemySpawnEvent( typeof(MeatMan), 4, myGrid, new GridPos(), null ) );
		EventManager.AddEvent( new EnemySpawnEvent( typeof(MeatMan), 4, myGrid, new GridPos(), null ) );

		// Together with the six spawns above, this makes 21 queued spawns: three level-5
		// FrozenZombies, three level-4 MeatMen and fifteen level-1 EasyAssassinTrolls.
		for( int i = 0; i < 15; i++ )
		{
			EventManager.AddEvent( new EnemySpawnEvent( typeof(EasyAssassinTroll), 1, myGrid, new GridPos(), null ) );
			
		}
			
		base.FinalisePickups();
	}
}

public class EasyThiefDungeon : DungeonBuilderBase
{
	/// <summary>
	/// Leaves enemyToughness at its base value, unlike most variants here.
	/// </summary>
	public EasyThiefDungeon()
	{
		enemyLowerBound = 0.5f;
		enemyUpperBound = 0.9f;
		// Matches the level passed to the explicit EasyThiefBoss spawn in PlaceEnemies.
		bossLevel = 5;

		bossTypeList.Add( typeof(EasyThiefBoss) );
		trophyDrops = false;
		difficultyRating = Difficulty.Easy;
	}

	public override void Build( GridManager _gridManager, bool _isRoot )
	{
		base.Build( _gridManager, _isRoot );

		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
		enemyTypeList.Clear();
		enemyTypeList.Add( typeof(EasyThiefBandit) );

		BuildLevel( _gridManager, new EasyThiefGenerator(), new ForestTileset(), _isRoot );

		InventoryItem answerKey = new ThiefJournalItem_01();
		EventManager.AddEvent( new InventoryAddItemEvent( PlayerObject.GetPlayer(), answerKey ) );

		EventManager.AddHandler( new EasyThiefHandler() );
	}

	protected override void PlaceAltars()
	{
		// No altars in practice dungeon
	}

	public override void PlaceShops()
	{
		// No shops in practice dungeon
	}

	public override void SetGlyphs()
	{
		base.SetGlyphs();
		glyphNumber = 0;
	}

	public override void PlaceEnemies( float _placeWeight, float _upperBound )
	{
		// Empties the boss list the constructor filled, so base.PlaceEnemies at the end sees no
		// boss types; the boss is spawned explicitly at (13,13) instead. The list stays empty
		// after this call.
		bossTypeList.Clear();

		// Treasure setup
		GridPos pos = new GridPos( 13, 13 );
		// OR-ing Occupied onto the cell's current flags keeps every flag the cell already had.
		myGrid.SetGridFlags( pos, myGrid.GetGridFlags( pos ) | GridFlags.Occupied );
		EventManager.AddEvent( new EnemySpawnEvent( typeof(EasyThiefBoss), 5, myGrid, pos, null ) );
		
		pos = new GridPos( 1, 1 );
		myGrid.SetGridFlags( pos, myGrid.GetGridFlags( pos ) | GridFlags.Occupied );
		// The five ThiefTreasures get levels 1 to 5, and each carries a different glyph or item.
		// Only this first one has a fixed cell, the corner (1,1).
		EventManager.AddEvent( new EnemySpawnEvent( typeof(ThiefTreasure), 1, myGrid, pos, new ThiefFirstStrikeGlyph() ) );
		
		// The remaining three treasures go to random clear cells, and each cell is flagged
		// Occupied before the next draw.
		pos = myGrid.GetRandomClearGridPos();
		myGrid.SetGridFlags( pos, myGrid.GetGridFlags( pos ) | GridFlags.Occupied );
		EventManager.AddEvent( new EnemySpawnEvent( typeof(ThiefTreasure), 2, myGrid, pos, new HealthPendantItem() ) );
		
		pos = myGrid.GetRandomClearGridPos();
		myGrid.SetGridFlags( pos, myGrid.GetGridFlags( pos ) | GridFlags.Occupied );
		EventManager.AddEvent( new EnemySpawnEvent( typeof(ThiefTreasure), 3, myGrid, pos, new FireballGlyph() ) );
		
		pos = myGrid.GetRandomClearGridPos();
		myGrid.SetGridFlags( pos, myGrid.GetGridFlags( pos ) | GridFlags.Occupied );
		EventManager.AddEvent( new EnemySpawnEvent( typeof(ThiefTreasure), 4, myGrid, pos, new FineSwordItem() ) );
		
		pos = myGrid.GetRandomClearGridPos();
		myGrid.SetGridFlags( pos, myGrid.GetGridFlags( pos ) | GridFlags.Occupied );
		EventManager.AddEvent( new EnemySpawnEvent( typeof(ThiefTreasure), 5, myGrid, pos, new SwapGlyph() ) );
		
		base.PlaceEnemies( _placeWeight, _upperBound );
	}
}

public class EasySorcererDungeon : DungeonBuilderBase
{
	public EasySorcererDungeon()
	{
		enemyLowerBound = 0.5f;
		enemyUpperBound = 0.6f;
		enemyToughness = 0.9f;

		bossTypeList.Add( typeof(EasyGooBlobBoss) );
		trophyDrops = false;
		difficultyRating = Difficulty.Easy;
	}

	public override void Build( GridManager _gridManager, bool _isRoot )
	{
		base.Build( _gridManager, _isRoot );

		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

		enemyTypeList.Clear();
		enemyTypeList.Add( typeof(EasySorcererGooBlob) );
		enemyTypeList.Add( typeof(Serpent) );
		enemyTypeList.Add( typeof(AnimatedArmour) );
		enemyTypeList.Add( typeof(Goat) );

		BuildLevel( _gridManager, new OpenAreaGenerator( 30, 18, 18, 2, 2, true ), new DesertTileset(), _isRoot );
	}

	protected override void PlaceAltars()
	{
		// No altars in practice dungeon
	}

	public override void SetGlyphs()
	{
		base.SetGlyphs();
		// Only the pool is replaced; glyphNumber keeps the value base.SetGlyphs left.
		glyphPool = new List<System.Type>() {typeof(FireballGlyph), typeof(KnockBackGlyph), typeof(MightGlyph), typeof(FirstStrikeGlyph), typeof(PetrifyGlyph)};
	}
}

public class EasyWarlordDungeon : DungeonBuilderBase
{
	public EasyWarlordDungeon()
	{
		enemyLowerBound = 0.5f;
		enemyUpperBound = 0.6f;
		enemyToughness = 0.9f;

		bossTypeList.Add( typeof(GoatBoss) );
		trophyDrops = false;
		difficultyRating = Difficulty.Easy;
	}

	public override void Build( GridManager _gridManager, bool _isRoot )
	{
		base.Build( _gridManager, _isRoot );

		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

		enemyTypeList.Clear();
		enemyTypeList.Add( typeof(EasyWarlordGorgon) );
		enemyTypeList.Add( typeof(EasyWarlordGoat) );
		enemyTypeList.Add( typeof(Goblin) );

		BuildLevel( _gridManager, new IslandGenerator( 20, 20, 3.0f, 4.0f, true, true, 0, false ), new DungeonTileset(), _isRoot );

		EventManager.AddHandler( new EasyWarlordHandler() );
	}

	protected override void PlaceAltars()
	{
		// No altars in practice dungeon
	}

	public override void PopulatePickups()
	{
		base.PopulatePickups();

		List<SpawnPickupEventBase> replace = new List<SpawnPickupEventBase>();
		foreach( SpawnPickupEventBase e in itemList )
		{
			if( e.GetType() == typeof( ItemSpawnEvent ) )
			{
				if( ((ItemSpawnEvent) e).item.GetType() == typeof( HealthPotionItem ) )
				{
					replace.Add( e );
				}
				// IsSubclassOf is strict, so an item whose type is exactly GlyphItem would not
				// match. Glyph items are removed below with no replacement.
				if( ((ItemSpawnEvent) e).item.GetType().IsSubclassOf( typeof( GlyphItem ) ) )
				{
					replace.Add( e );
				}
			}
		}

		foreach( SpawnPickupEventBase e in replace )
		{
			itemList.Remove( e );
			// The cast cannot fail, because only entries whose exact type is ItemSpawnEvent were
			// collected. Example: two health potions and one glyph item become two mana-potion
			// events and no glyph.
			if( ((ItemSpawnEvent) e).item.GetType() == typeof( HealthPotionItem ) )
			{
				AddItemEvent( typeof( ItemSpawnEvent ), MakeTypeChooser( typeof( ManaPotionItem ) ) );
			}
		}
	}
}

public class EasyPaladinDungeon : DungeonBuilderBase
{
	public EasyPaladinDungeon()
	{
		enemyLowerBound = 0.4f;
		enemyUpperBound = 0.6f;
		enemyToughness = 0.9f;
		bossLevel = 8;

		bossTypeList.Add( typeof(EasyPaladinBoss) );
		trophyDrops = false;
		difficultyRating = Difficulty.Easy;
	}

	public override void Build( GridManager _gridManager, bool _isRoot )
	{
		base.Build( _gridManager, _isRoot );

		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

		enemyTypeList.Clear();
		enemyTypeList.Add( typeof(EasyPaladinZombie) );
		enemyTypeList.Add( typeof(Wraith) );
		enemyTypeList.Add( typeof(Vampire) );
		enemyTypeList.Add( typeof(Serpent) );

		BuildLevel( _gridManager, new SymmetryGenerator( 20, 20, 2, 4, false, false ), new NecroTileset(), _isRoot );

		EventManager.AddHandler( new EasyPaladinHandler() );
	}

	protected override void PlaceAltars()
	{
		// This GodGlowingGuardian altar is the one FinalisePickups looks for and moves next to the
		// player.
		AddItemEvent( typeof( AltarSpawnEvent ), new GodGlowingGuardian() );
	}

	public override void PlaceShops()
	{
		// No shops in practice dungeon
	}

	protected override void FinalisePickups()
	{
		bool alterPlaced = false;
		foreach( SpawnPickupEventBase e in ItemList )
		{
			if( e.GetType() == typeof( AltarSpawnEvent ) )
			{
				AltarSpawnEvent altar = (AltarSpawnEvent) e;
				// Only altars whose god is exactly GodGlowingGuardian are repositioned; other
				// AltarSpawnEvents keep their coordinates.
				if( altar.god.GetType() == typeof( GodGlowingGuardian ) )
				{
					alterPlaced = true;
					
					// Look around for a spot
					int x = (int) Random.Range( 0, 2 );
					// Random.Range with int arguments returns 0 or 1, because the maximum is
					// exclusive. (x - 0.5) * 4 maps that to -2 or +2, so the candidates are the
					// four diagonal cells two steps from the player. Example: with the player at
					// (10,10), draws of 1 and 0 give (12,8).
					x = (int) (((float) x - 0.5f) * 4) + GameManager.player.GridPosX;
					int y = (int) Random.Range( 0, 2 );
					y = (int) (((float) y - 0.5f) * 4) + GameManager.player.GridPosY;
					int count = 0;
					// Redraws while the candidate cell does not allow items, for up to 25 counted
					// attempts. If the limit is reached, the last cell drawn is assigned whether
					// or not it allows items.
					while( !MyGrid.AllowsItems( x, y ) && count < 25 )
					{
						if( count < 25 )
						{
							count++;
						}
						x = (int) Random.Range( 0, 2 );
						x = (int) (((float) x - 0.5f) * 4) + GameManager.player.GridPosX;
						y = (int) Random.Range( 0, 2 );
						y = (int) (((float) y - 0.5f) * 4) + GameManager.player.GridPosY;
						// An out-of-bounds draw undoes its own increment, so it does not count
						// toward the 25.
						if( !MyGrid.InBounds( x, y ) )
						{
							count--;
						}
					}
					altar.gridX = x;
					altar.gridY = y;
				}
			}
		}

		// The holy symbol is queued after the altar has been moved and before
		// base.FinalisePickups.
		AddItemEvent( typeof( ItemSpawnEvent ), MakeTypeChooser( typeof( HolySymbolItem ) ), new GridPos( -1, -1 ) );

		base.FinalisePickups();
	}
}

public class EasyRogueDungeon : DungeonBuilderBase
{
	public EasyRogueDungeon()
	{
		enemyLowerBound = 0.7f;
		enemyUpperBound = 0.3f;
		enemyToughness = 0.9f;

		// Two boss types are listed here, where the other variants list one.
		bossTypeList.Add( typeof(EasyBanditBoss01) );
		bossTypeList.Add( typeof(EasyBanditBoss02) );
		trophyDrops = false;
		difficultyRating = Difficulty.Easy;
	}

	public override void Build( GridManager _gridManager, bool _isRoot )
	{
		base.Build( _gridManager, _isRoot );

		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

		enemyTypeList.Clear();
		enemyTypeList.Add( typeof(Bandit) );
		enemyTypeList.Add( typeof(MeatMan) );
		enemyTypeList.Add( typeof(Serpent) );
		enemyTypeList.Add( typeof(Minotaur) );
		enemyTypeList.Add( typeof(Goblin) );

		BuildLevel( _gridManager, new LabyrinthGenerator( false ), new DungeonTileset(), _isRoot );

		InventoryItem wallCrunch = new WallCrunchItem();
		EventManager.AddEvent( new InventoryAddItemEvent( GameManager.player, wallCrunch ) );
	}

	protected override void PlaceAltars()
	{
		// No altars in practice dungeon
	}

	public override void SetGlyphs()
	{
		base.SetGlyphs();
		// WallBlastGlyph is listed twice; the list keeps the duplicate, so it has five entries
		// covering four distinct types.
		glyphPool = new List<System.Type>() {typeof(WallBlastGlyph), typeof(WallBlastGlyph), typeof(SwapGlyph), typeof(MightGlyph), typeof(KnockBackGlyph)};
	}
}

public class EasyHalflingDungeon : DungeonBuilderBase
{
	public EasyHalflingDungeon()
	{
		enemyLowerBound = 0.5f;
		enemyUpperBound = 0.6f;
		enemyToughness = 0.9f;

		bossTypeList.Add( typeof(EasySerpentBoss) );
		trophyDrops = false;
		difficultyRating = Difficulty.Easy;
	}

	/// <summary>
	/// Only Build is overridden here; altars, shops, glyphs and pickups come unchanged from
	/// DungeonBuilderBase.
	/// </summary>
	public override void Build( GridManager _gridManager, bool _isRoot )
	{
		base.Build( _gridManager, _isRoot );

		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

		enemyTypeList.Clear();
		enemyTypeList.Add( typeof(Goat) );
		enemyTypeList.Add( typeof(Bandit) );
		enemyTypeList.Add( typeof(Wraith) );
		enemyTypeList.Add( typeof(Warlock) );

		BuildLevel( _gridManager, new StandardGenerator( 20, 20, 4, 4, true ), new DungeonTileset(), _isRoot );
	}
}

public class EasyPriestDungeon : DungeonBuilderBase
{
	/// <summary>
	/// Like the thief variant, this leaves enemyToughness at its base value.
	/// </summary>
	public EasyPriestDungeon()
	{
		enemyLowerBound = 0.5f;
		enemyUpperBound = 0.6f;

		bossTypeList.Add( typeof(EasyPriestBoss) );
		trophyDrops = false;
		difficultyRating = Difficulty.Easy;
	}

	public override void Build( GridManager _gridManager, bool _isRoot )
	{
		base.Build( _gridManager, _isRoot );

		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

		enemyTypeList.Clear();
		enemyTypeList.Add( typeof(Zombie) );
		enemyTypeList.Add( typeof(Wraith) );
		enemyTypeList.Add( typeof(Vampire) );
		enemyTypeList.Add( typeof(EasyPriestWarlock) );

		BuildLevel( _gridManager, new SymmetryGenerator( 20, 20, 2, 2, false, true ), new NecroTileset(), _isRoot );

		EventManager.AddHandler( new EasyPriestHandler() );
	}

	protected override void PlaceAltars()
	{
		// No altars in practice dungeon
	}

	public override void PlaceShops()
	{
		// No shops in practice dungeon
	}

	public override void SetGlyphs()
	{
		base.SetGlyphs();
		glyphPool = new List<System.Type>
		{
			typeof(FirstStrikeGlyph),
			typeof(PetrifyGlyph),
			typeof(WallBlastGlyph),
			typeof(MightGlyph),
			typeof(SummonGlyph)
		};
	}

	public override void PopulatePickups()
	{
		base.PopulatePickups();

		// Tweak item pool for practice dungeon
		List<SpawnPickupEventBase> replace = new List<SpawnPickupEventBase>();
		foreach( SpawnPickupEventBase e in itemList )
		{
			// Only mana potions are collected here; health potions stay, so each mana potion
			// becomes one more health potion. Example: one mana and one health potion end as two
			// health-potion events.
			if( e.GetType() == typeof( ItemSpawnEvent ) &&
				((ItemSpawnEvent) e).item.GetType() == typeof( ManaPotionItem ) )
			{
				replace.Add( e );
			}
		}

		foreach( SpawnPickupEventBase e in replace )
		{
			itemList.Remove( e );
			if( e is ItemSpawnEvent && ((ItemSpawnEvent) e).item.GetType() == typeof( ManaPotionItem ) )
			{
				AddItemEvent( typeof( ItemSpawnEvent ), MakeTypeChooser( typeof( HealthPotionItem ) ) );
			}
		}
	}

	/// <summary>
	/// Queues three extra items, all with GridPos(-1,-1), ahead of base.FinalisePickups.
	/// </summary>
	protected override void FinalisePickups()
	{
		// Put a Zombie Dog and fun items
		AddItemEvent( typeof( ItemSpawnEvent ), MakeTypeChooser( typeof( ZombieDogItem ) ), new GridPos( -1, -1 ) );
		AddItemEvent( typeof( ItemSpawnEvent ), MakeTypeChooser( typeof( PriestChainsawItem ) ), new GridPos( -1, -1 ) );
		AddItemEvent( typeof( ItemSpawnEvent ), MakeTypeChooser( typeof( PriestShotgunItem ) ), new GridPos( -1, -1 ) );

		base.FinalisePickups();
	}
}

public class EasyWizardDungeon : DungeonBuilderBase
{
	public EasyWizardDungeon()
	{
		enemyLowerBound = 0.9f;
		enemyUpperBound = 0.3f;
		enemyToughness = 0.9f;
		bossLevel = 8;

		bossTypeList.Add( typeof(EasyWizardBoss) );
		trophyDrops = false;
		difficultyRating = Difficulty.Easy;
	}

	public override void Build( GridManager _gridManager, bool _isRoot )
	{
		base.Build( _gridManager, _isRoot );

		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

		enemyTypeList.Clear();
		// BerserkerEnemy is added twice; the list keeps both entries.
		enemyTypeList.Add( typeof(BerserkerEnemy) );
		enemyTypeList.Add( typeof(BerserkerEnemy) );
		enemyTypeList.Add( typeof(Gorgon) );
		enemyTypeList.Add( typeof(GooBlob) );
		enemyTypeList.Add( typeof(Goblin) );

		BuildLevel( _gridManager, new EasyWizardFortGenerator(), new SwampRuinTileset(), _isRoot );

		EventManager.AddHandler( new EasyWizardHandler() );
	}

	protected override void PlaceAltars()
	{
		// No altars in practice dungeon
	}

	public override void SetGlyphs()
	{
		base.SetGlyphs();
		glyphPool = new List<System.Type>()
		{
			typeof(MightGlyph),
			typeof(SwapGlyph),
			typeof(RevealGlyph),
			typeof(WallBlastGlyph),
			typeof(KnockBackGlyph),
			typeof(FirstStrikeGlyph),
			typeof(PetrifyGlyph)
		};
		// Matches the seven entries in the pool above.
		glyphNumber = 7;
	}

	/// <summary>
	/// Queues the wall and two level-10 berserkers at fixed cells before base.PlaceEnemies runs.
	/// </summary>
	public override void PlaceEnemies( float _placeWeight, float _upperBound )
	{
		// Add wall setup
		myGrid.terrain[1, 9].Flags = GridFlags.Destructible;
		// The line above assigns Destructible outright to terrain[1,9].Flags, replacing any flags
		// that cell had, unlike the OR used for Occupied below. The wall is then queued on that
		// same cell.
		EventManager.AddEvent( new WallAddEvent( myGrid, new GridPos( 1, 9 ) ) );

		GridPos pos = new GridPos( 9, 10 );
		// Both berserker cells are flagged Occupied, with existing flags kept, before their spawns
		// are queued.
		myGrid.SetGridFlags( pos, myGrid.GetGridFlags( pos ) | GridFlags.Occupied );
		EventManager.AddEvent( new EnemySpawnEvent( typeof(BerserkerEnemy), 10, myGrid, pos, null ) );

		pos = new GridPos( 10, 10 );
		myGrid.SetGridFlags( pos, myGrid.GetGridFlags( pos ) | GridFlags.Occupied );
		EventManager.AddEvent( new EnemySpawnEvent( typeof(BerserkerEnemy), 10, myGrid, pos, null ) );

		base.PlaceEnemies( _placeWeight, _upperBound );
	}

	public override void PopulatePickups()
	{
		base.PopulatePickups();

		List<SpawnPickupEventBase> replace = new List<SpawnPickupEventBase>();
		foreach( SpawnPickupEventBase e in itemList )
		{
			// Each AttackSpawnEvent is removed and replaced with one ManaSpawnEvent; for example,
			// three attack pickups become three mana pickups.
			if( e.GetType() == typeof( AttackSpawnEvent ) )
			{
				replace.Add( e );
			}
		}

		foreach( SpawnPickupEventBase e in replace )
		{
			itemList.Remove( e );
			if( e.GetType() == typeof( AttackSpawnEvent ) )
			{
				AddItemEvent( typeof( ManaSpawnEvent ) );
			}
		}
	}

	/// <summary>
	/// The signpost texts come from TextManager keys and are placed at absolute grid coordinates,
	/// not positions computed from the generated level. The weak-wall sign at (1,11) sits two rows
	/// from the destructible cell set in PlaceEnemies.
	/// </summary>
	protected override void FinalisePickups()
	{
		// Sign posts
		AddItemEvent( typeof( SignpostSpawnEvent ), TextManager.getTextManager().GetText( "DungeonSign_EasyWizard_Intro" ), new GridPos( 18, 11 ) );
		AddItemEvent( typeof( SignpostSpawnEvent ), TextManager.getTextManager().GetText( "DungeonSign_EasyWizard_FrontGate" ), new GridPos( 10, 12 ) );
		AddItemEvent( typeof( SignpostSpawnEvent ), TextManager.getTextManager().GetText( "DungeonSign_EasyWizard_WeakWall" ), new GridPos( 1, 11 ) );
		AddItemEvent( typeof( SignpostSpawnEvent ), TextManager.getTextManager().GetText( "DungeonSign_EasyWizard_KillHint" ), new GridPos( 9, 15 ) );

		base.FinalisePickups();
	}
}

public class EasyBloodMageDungeon : DungeonBuilderBase
{
	public EasyBloodMageDungeon()
	{
		enemyLowerBound = 0.5f;
		enemyUpperBound = 0.6f;
		enemyToughness = 0.9f;

		bossTypeList.Add( typeof(EasyBloodMageBoss) );
		trophyDrops = false;
		difficultyRating = Difficulty.Easy;
	}

	public override void Build( GridManager _gridManager, bool _isRoot )
	{
		base.Build( _gridManager, _isRoot );

		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

		enemyTypeList.Clear();
		enemyTypeList.Add( typeof(EasyBloodMageSerpent) );
		enemyTypeList.Add( typeof(Cultist) );
		enemyTypeList.Add( typeof(GooBlob) );
		enemyTypeList.Add( typeof(Wraith) );
		enemyTypeList.Add( typeof(Rusalka) );

		BuildLevel( _gridManager, new OpenAreaGenerator( 30, 20, 20, 2, 5, true ), new DarkForestTileset(), _isRoot );

		EventManager.AddHandler( new EasyBloodMageHandler() );
	}

	protected override void PlaceAltars()
	{
		// No altars in practice dungeon
	}

	public override void SetGlyphs()
	{
		base.SetGlyphs();
		// Five copies of one glyph type, with glyphNumber set to the same count of five.
		glyphPool = new List<System.Type>() {typeof(FireballGlyph), typeof(FireballGlyph), typeof(FireballGlyph), typeof(FireballGlyph), typeof(FireballGlyph)};
		glyphNumber = 5;
	}
}

public class EasyFighterDungeon : DungeonBuilderBase
{
	public EasyFighterDungeon()
	{
		enemyLowerBound = 0.5f;
		enemyUpperBound = 0.6f;
		enemyToughness = 1.1f;

		bossTypeList.Add( typeof(GorgonBoss) );
		trophyDrops = false;
		difficultyRating = Difficulty.Easy;
	}

	public override void Build( GridManager _gridManager, bool _isRoot )
	{
		base.Build( _gridManager, _isRoot );

		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

		// The list is cleared and left empty, so the only enemies this builder names itself are
		// the explicit spawns in PlaceEnemies.
		enemyTypeList.Clear();

		BuildLevel( _gridManager, new OpenAreaGenerator( 20, 18, 18, 1, 5, false ), new SwampTileset(), _isRoot );

		// Starting glyphs that can't be converted
		InventoryItem glyph = new SummonGlyph();
		// ConversionValue is set on each glyph before its InventoryAddItemEvent is queued; the
		// variable is reused, but each glyph is a separate instance.
		glyph.ConversionValue = -1;
		EventManager.AddEvent( new InventoryAddItemEvent( PlayerObject.GetPlayer(), glyph ) );

		glyph = new PetrifyGlyph();
		glyph.ConversionValue = -1;
		EventManager.AddEvent( new InventoryAddItemEvent( PlayerObject.GetPlayer(), glyph ) );
	}

	protected override void PlaceAltars()
	{
		// No altars in practice dungeon
	}

	public override void PlaceEnemies( float _placeWeight, float _upperBound )
	{
		// Runs the base placement first, then queues the fixed spawns, where the thief and wizard
		// variants queue theirs before the base call.
		base.PlaceEnemies( _placeWeight, _upperBound );

		// Levels 1 through 7, two Gorgons each, give 14 spawns.
		for( int level = 1; level < 8; level++ )
		{
			EventManager.AddEvent( new EnemySpawnEvent( typeof(Gorgon), level, myGrid, new GridPos(), null ) );
			EventManager.AddEvent( new EnemySpawnEvent( typeof(Gorgon), level, myGrid, new GridPos(), null ) );
		}

		// Together with the 14 Gorgons and the boss below, this queues 40 spawns in total: 25
		// level-1 EasyFighterGoats.
		for( int i = 0; i < 25; i++ )
		{
			EventManager.AddEvent( new EnemySpawnEvent( typeof(EasyFighterGoat), 1, myGrid, new GridPos(), null ) );
		}

		// The level-8 GorgonBoss is queued last, after all the other spawns.
		EventManager.AddEvent( new EnemySpawnEvent( typeof(GorgonBoss), 8, myGrid, new GridPos(), null ) );
	}

	public override void SetGlyphs()
	{
		base.SetGlyphs();
		glyphPool = new List<System.Type>()
		{
			typeof(SummonGlyph),
			typeof(SummonGlyph),
			typeof(SummonGlyph),
			typeof(PetrifyGlyph),
			typeof(PetrifyGlyph),
			typeof(PetrifyGlyph)
		};
		// Set to zero although the pool above has six entries.
		glyphNumber = 0;
	}
}
