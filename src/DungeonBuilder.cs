/// <summary>
/// Builds a set of fixed dungeon layouts. In Build, each class pairs a map generator with a tileset
/// and passes them to BuildLevel. In FinalisePickups, it places enemies, items, signs, altars and
/// quest triggers at set grid cells. Build calls BuildLevel before anything reads myGrid, registers
/// a handler or changes visibility, so those later steps work on the freshly built level. The
/// classes derived from PuzzleDungeonBase also call base.Build first. Content is placed by posting
/// spawn events to EventManager or through AddItemEvent, and most FinalisePickups overrides call
/// base.FinalisePickups as their last step.
/// </summary>
public class StartPuzzleDungeon02 : DungeonBuilderBase
{
	/// <summary>
	/// bossLevel 2 is used later as the level of the PuzzleBoss01 spawn at (6,1).
	/// </summary>
	public StartPuzzleDungeon02 ()
	{
		bossLevel = 2;
	}
	
	/// <summary>
	/// Does not call base.Build. Instead it empties enemyTypeList and bossTypeList itself before
	/// BuildLevel, then gives the player two items and empties the shop item types held by
	/// InfoCarrier.
	/// </summary>
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		enemyTypeList.Clear ();
		bossTypeList.Clear ();
		
		base.BuildLevel (_gridManager, new StartPuzzleGenerator01 (), new DungeonTileset(), _isRoot);
		RevealGrid ();
		// One local is reused: first a PuzzleRestartItem, then a KnockBackGlyph, each posted in
		// its own InventoryAddItemEvent for the object returned by PlayerObject.GetPlayer().
		InventoryItem item = new PuzzleRestartItem();
		EventManager.AddEvent (new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
		item = new KnockBackGlyph();
		EventManager.AddEvent (new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
		
		// The change is made on the object returned by InfoCarrier.GetInfoCarrier(), not on this
		// builder, so anything that reads ShopItemTypes from it afterwards sees an empty list.
		InfoCarrier.GetInfoCarrier().ShopItemTypes.Clear ();
	}
	
	/// <summary>
	/// Leaves itemList empty instead of filling it; this level's fixed placements are all made in
	/// FinalisePickups.
	/// </summary>
	public override void PopulatePickups ()
	{
		
		itemList.Clear ();
	}
	
	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();
		
		// Three level-1 enemies are pinned to set cells: Goblin at (3,6), Warlock at (6,2) and
		// Wraith at (6,5). The boss follows at (6,1), next to the Warlock.
		EventManager.AddEvent (new EnemySpawnEvent(typeof(Goblin), 1, myGrid, new GridPos(3,6), null));
		EventManager.AddEvent (new EnemySpawnEvent(typeof(Warlock), 1, myGrid, new GridPos(6,2), null));
		EventManager.AddEvent (new EnemySpawnEvent(typeof(Wraith), 1, myGrid, new GridPos(6,5), null));
		
		EventManager.AddEvent (new EnemySpawnEvent(typeof(PuzzleBoss01), bossLevel, myGrid, new GridPos(6,1), null));
		
		base.FinalisePickups ();
		// Runs after base.FinalisePickups, so it also removes any DungeonExitSpawnEvent entries
		// that the base step may have added.
		RemoveItemEventType (typeof(DungeonExitSpawnEvent));
		
		//Get rid of any potions for thie first puzzle dungeon
		EventManager.AddEvent (new InventoryRemoveItemEvent(PlayerObject.GetPlayer(), PlayerObject.GetPlayer().Inventory.GetItemByType(typeof(HealthPotionItem))));
		// Each item is looked up with GetItemByType when its event is built. The event therefore
		// names whatever HealthPotionItem or ManaPotionItem the inventory holds at that moment.
		EventManager.AddEvent (new InventoryRemoveItemEvent(PlayerObject.GetPlayer(), PlayerObject.GetPlayer().Inventory.GetItemByType(typeof(ManaPotionItem))));
	}
}

/// <summary>
/// First puzzle stage: base.Build, then BuildLevel with TutorialPuzzleGenerator01, then a full
/// reveal and a TutorialPuzzle01Handler.
/// </summary>
public class TutorialPuzzleDungeon01 : PuzzleDungeonBase
{
	public TutorialPuzzleDungeon01 ()
	{
		bossLevel = 2;
	}
	
	public override void Build(GridManager _gridManager,bool _isRoot)
	{
		// base.Build runs before BuildLevel, so whatever PuzzleDungeonBase sets up is in place
		// before the grid is generated.
		base.Build (_gridManager, _isRoot);
		base.BuildLevel (_gridManager, new TutorialPuzzleGenerator01 (), new DungeonTileset(), _isRoot);
		RevealGrid ();
		
		// Registered after RevealGrid, once the level has been built and made visible.
		EventManager.AddHandler (new TutorialPuzzle01Handler());
	}
	
	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();
		
		// Two HealthPotionItems at (3,0) and (4,0) and a SpoonItem at (0,3) are posted as
		// ready-made ItemSpawnEvent instances. The set pieces below instead pass an event type and
		// arguments to AddItemEvent.
		EventManager.AddEvent (new ItemSpawnEvent (myGrid, new GridPos(3, 0), new HealthPotionItem()));
		EventManager.AddEvent (new ItemSpawnEvent (myGrid, new GridPos(4,0), new HealthPotionItem()));
		EventManager.AddEvent (new ItemSpawnEvent (myGrid, new GridPos(0, 3), new SpoonItem()));
		// Five level-1 MeatMan spawns: (2,0) and (4,1) near the potions, plus a row at (0,4),
		// (1,4) and (2,4) next to the spoon.
		EventManager.AddEvent (new EnemySpawnEvent(typeof(MeatMan), 1, myGrid, new GridPos(2,0), null));
		EventManager.AddEvent (new EnemySpawnEvent(typeof(MeatMan), 1, myGrid, new GridPos(4,1), null));
		EventManager.AddEvent (new EnemySpawnEvent(typeof(MeatMan), 1, myGrid, new GridPos(0,4), null));
		EventManager.AddEvent (new EnemySpawnEvent(typeof(MeatMan), 1, myGrid, new GridPos(1,4), null));
		EventManager.AddEvent (new EnemySpawnEvent(typeof(MeatMan), 1, myGrid, new GridPos(2,4), null));
	
		// The boss is posted last, at (0,2), with bossLevel 2 from the constructor.
		EventManager.AddEvent (new EnemySpawnEvent(typeof(TutorialPuzzleBoss01), bossLevel, myGrid, new GridPos(0,2), null));
		
		base.FinalisePickups ();
	}
}

/// <summary>
/// Second stage, following the same order as the first, with TutorialPuzzleGenerator02,
/// TutorialPuzzle02Handler and a boss level of 3.
/// </summary>
public class TutorialPuzzleDungeon02 : PuzzleDungeonBase
{
	public TutorialPuzzleDungeon02 ()
	{
		bossLevel = 3;
	}
	
	public override void Build(GridManager _gridManager,bool _isRoot)
	{
		base.Build (_gridManager, _isRoot);
		base.BuildLevel (_gridManager, new TutorialPuzzleGenerator02 (), new DungeonTileset(), _isRoot);
		RevealGrid ();
		
		EventManager.AddHandler (new TutorialPuzzle02Handler());
	}
	
	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();
		
		EventManager.AddEvent (new ItemSpawnEvent (myGrid, new GridPos(3, 0), new HealthPotionItem()));
		
		EventManager.AddEvent (new EnemySpawnEvent(typeof(MeatMan), 1, myGrid, new GridPos(0,3), null));
		// The enemies form pairs in columns 0, 2 and 4, one at y = 3 and one at y = 2. Only the
		// Vampire at (0,2) is above level 1, at level 2.
		EventManager.AddEvent (new EnemySpawnEvent(typeof(Vampire), 2, myGrid, new GridPos(0,2), null));
		EventManager.AddEvent (new EnemySpawnEvent(typeof(Goblin), 1, myGrid, new GridPos(2,3), null));
		EventManager.AddEvent (new EnemySpawnEvent(typeof(Warlock), 1, myGrid, new GridPos(2,2), null));
		EventManager.AddEvent (new EnemySpawnEvent(typeof(Goblin), 1, myGrid, new GridPos(4,3), null));
		EventManager.AddEvent (new EnemySpawnEvent(typeof(Golem), 1, myGrid, new GridPos(4,2), null));
		
		// The boss sits at (2,4), one row below the middle pair, with bossLevel 3.
		EventManager.AddEvent (new EnemySpawnEvent(typeof(TutorialPuzzleBoss02), bossLevel, myGrid, new GridPos(2,4), null));
		
		base.FinalisePickups ();
	}
}

/// <summary>
/// Third stage, built with TutorialPuzzleGenerator03 and TutorialPuzzle03Handler.
/// </summary>
public class TutorialPuzzleDungeon03 : PuzzleDungeonBase
{
	public TutorialPuzzleDungeon03 ()
	{
		bossLevel = 2;
	}
	
	public override void Build(GridManager _gridManager,bool _isRoot)
	{
		base.Build (_gridManager, _isRoot);
		base.BuildLevel (_gridManager, new TutorialPuzzleGenerator03 (), new DungeonTileset(), _isRoot);
		RevealGrid ();
		
		EventManager.AddHandler (new TutorialPuzzle03Handler());
	}
	
	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();
		
		// The FirstStrikeGlyph at (1,1) heads a single column. Enemies fill x = 1 from y = 2 to y
		// = 6 in the order Goat, Serpent, Zombie, Goblin, Warlock, and the boss ends the column at
		// (1,7).
		EventManager.AddEvent (new ItemSpawnEvent(myGrid, new GridPos(1,1), new FirstStrikeGlyph()));
		
		EventManager.AddEvent (new EnemySpawnEvent(typeof(Goat), 1, myGrid, new GridPos(1,2), null));
		EventManager.AddEvent (new EnemySpawnEvent(typeof(Serpent), 1, myGrid, new GridPos(1,3), null));
		EventManager.AddEvent (new EnemySpawnEvent(typeof(Zombie), 1, myGrid, new GridPos(1,4), null));
		EventManager.AddEvent (new EnemySpawnEvent(typeof(Goblin), 1, myGrid, new GridPos(1,5), null));
		EventManager.AddEvent (new EnemySpawnEvent(typeof(Warlock), 1, myGrid, new GridPos(1,6), null));
		
		EventManager.AddEvent (new EnemySpawnEvent(typeof(TutorialPuzzleBoss03), bossLevel, myGrid, new GridPos(1,7), null));
		
		base.FinalisePickups ();
	}
}

/// <summary>
/// Fourth stage; unlike the other stages, its Build posts a NullWizardEvent.
/// </summary>
public class TutorialPuzzleDungeon04 : PuzzleDungeonBase
{
	public TutorialPuzzleDungeon04 ()
	{
		bossLevel = 2;
	}
	
	public override void Build(GridManager _gridManager,bool _isRoot)
	{
		base.Build (_gridManager, _isRoot);
		// Posted between base.Build and BuildLevel, so this event reaches EventManager before the
		// level's grid is generated.
		EventManager.AddEvent (new NullWizardEvent());
		base.BuildLevel (_gridManager, new TutorialPuzzleGenerator04 (), new DungeonTileset(), _isRoot);
		RevealGrid ();
		
		EventManager.AddHandler (new TutorialPuzzle04Handler());
	}
	
	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();
		
		// This KnockBackGlyph has its ConversionValue set to -1 before being placed at (6,7). The
		// SwapGlyph at (6,1) keeps its default.
		InventoryItem returnKnockback = new KnockBackGlyph();
		returnKnockback.ConversionValue = -1;
		EventManager.AddEvent (new ItemSpawnEvent (myGrid, new GridPos(6, 7), returnKnockback));
		EventManager.AddEvent (new ItemSpawnEvent (myGrid, new GridPos(6, 1), new SwapGlyph()));
		
		// Three ManaPotionItems in a row at x = 3, 4 and 5 on y = 7, leading up to the glyph at
		// (6,7).
		EventManager.AddEvent (new ItemSpawnEvent (myGrid, new GridPos(3, 7), new ManaPotionItem()));
		EventManager.AddEvent (new ItemSpawnEvent (myGrid, new GridPos(4, 7), new ManaPotionItem()));
		EventManager.AddEvent (new ItemSpawnEvent (myGrid, new GridPos(5, 7), new ManaPotionItem()));
		
		// Five level-1 NonResistGoat spawns. The boss comes after them at (6,2), one cell below
		// the SwapGlyph at (6,1).
		EventManager.AddEvent (new EnemySpawnEvent(typeof(NonResistGoat), 1, myGrid, new GridPos(2,1), null));
		EventManager.AddEvent (new EnemySpawnEvent(typeof(NonResistGoat), 1, myGrid, new GridPos(3,3), null));
		EventManager.AddEvent (new EnemySpawnEvent(typeof(NonResistGoat), 1, myGrid, new GridPos(0,4), null));
		EventManager.AddEvent (new EnemySpawnEvent(typeof(NonResistGoat), 1, myGrid, new GridPos(1,4), null));
		EventManager.AddEvent (new EnemySpawnEvent(typeof(NonResistGoat), 1, myGrid, new GridPos(6,6), null));
		
		EventManager.AddEvent (new EnemySpawnEvent(typeof(TutorialPuzzleBoss04), bossLevel, myGrid, new GridPos(6,2), null));
		
		base.FinalisePickups ();
	}
}

/// <summary>
/// Fifth stage, with TutorialPuzzleGenerator05, TutorialPuzzle05Handler and bossLevel 3.
/// </summary>
public class TutorialPuzzleDungeon05 : PuzzleDungeonBase
{
	public TutorialPuzzleDungeon05 ()
	{
		bossLevel = 3;
	}
	
	public override void Build(GridManager _gridManager,bool _isRoot)
	{
		base.Build (_gridManager, _isRoot);
		base.BuildLevel (_gridManager, new TutorialPuzzleGenerator05 (), new DungeonTileset(), _isRoot);
		RevealGrid ();
		
		EventManager.AddHandler (new TutorialPuzzle05Handler());
	}
	
	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();
		
		// PetrifyGlyph at (3,4). PuzzleGorgon01 at (0,3) and the Goblin at (3,0) are the level-2
		// spawns; the rest are level 1. The boss is at (4,0), beside that Goblin.
		EventManager.AddEvent (new ItemSpawnEvent(myGrid, new GridPos(3,4), new PetrifyGlyph()));
		
		EventManager.AddEvent (new EnemySpawnEvent(typeof(GooBlob), 1, myGrid, new GridPos(2,3), null));
		EventManager.AddEvent (new EnemySpawnEvent(typeof(PuzzleGorgon01), 2, myGrid, new GridPos(0,3), null));
		EventManager.AddEvent (new EnemySpawnEvent(typeof(Goblin), 1, myGrid, new GridPos(0,0), null));
		EventManager.AddEvent (new EnemySpawnEvent(typeof(Goblin), 1, myGrid, new GridPos(1,0), null));
		EventManager.AddEvent (new EnemySpawnEvent(typeof(Goblin), 2, myGrid, new GridPos(3,0), null));
		
		EventManager.AddEvent (new EnemySpawnEvent(typeof(TutorialPuzzleBoss05), bossLevel, myGrid, new GridPos(4,0), null));
		
		base.FinalisePickups ();
	}
}



/// <summary>
/// Set piece with an open-area map, one boss and three randomly sized gold drops.
/// </summary>
public class BerserkerSetPiece : DungeonBuilderBase
{
	public BerserkerSetPiece ()
	{
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		// OpenAreaGenerator receives six literal arguments. CorrosiveSubDungeon passes the same
		// first six to OasisGenerator, plus a seventh.
		base.BuildLevel (_gridManager, new OpenAreaGenerator(4,5,5,2,2,false), new DungeonTileset(), _isRoot);
	}
	
	protected override void FinalisePickups()
	{
		// A single Chooser over the sizes 1, 2 and 3 is shared by all three GoldSpawnEvent entries
		// that AddMultipleItemEvents adds.
		Chooser sizeChooser = new Chooser (new object[] {1,2,3},true);
		AddMultipleItemEvents(3, typeof(GoldSpawnEvent), new object[] {sizeChooser});
		// GetRandomClearGridPos(1) is evaluated when this line runs, so the BerserkerBoss cell is
		// picked during FinalisePickups. The boss is level 10, and the SensationStoneItem goes in
		// the last argument, the same slot CorrosiveSubDungeon uses for its stick.
		EventManager.AddEvent (new EnemySpawnEvent(typeof(BerserkerBoss), 10, myGrid, myGrid.GetRandomClearGridPos(1), new SensationStoneItem()));
		
		base.FinalisePickups ();
	}
}

/// <summary>
/// Set piece whose only placed content is one quest trigger, with BloodFountainHandler registered
/// in Build.
/// </summary>
public class BloodFountainSetPiece : DungeonBuilderBase
{
	public BloodFountainSetPiece ()
	{
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		// Uses GoatGodSetPieceGenerator with NecroTileset. The handler is registered before the
		// grid is fully revealed.
		base.BuildLevel (_gridManager, new GoatGodSetPieceGenerator(), new NecroTileset(), _isRoot);
		EventManager.AddHandler (new BloodFountainHandler());
		RevealGrid ();
	}
	
	protected override void FinalisePickups()
	{
		// AddItemEvent takes an event type, an argument array and a cell. Here the
		// QuestTriggerSpawnEvent receives the BloodFountainEvent type and a number as its
		// arguments, at (2,2).
		AddItemEvent (typeof(QuestTriggerSpawnEvent), new object[] {typeof(BloodFountainEvent), 16399}, new GridPos(2,2));
		
		base.FinalisePickups ();
	}
}

/// <summary>
/// Swamp oasis set piece holding six level-11 AcidPlants.
/// </summary>
public class CorrosiveSubDungeon : DungeonBuilderBase
{
	public CorrosiveSubDungeon ()
	{
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.BuildLevel (_gridManager, new OasisGenerator(4,5,5,2,2,false, 4), new SwampRuinTileset(), _isRoot);
	}
	
	protected override void FinalisePickups()
	{
		// Five AcidPlants with no item, each given a default GridPos rather than a fixed cell.
		// Together with the one after the loop, six are posted.
		for (int i = 0; i < 5; i++)
		{
			EventManager.AddEvent (new EnemySpawnEvent(typeof(AcidPlant), 11, myGrid, new GridPos(), null));
		}
		
		//The last Acid Plant carries the stick
		EventManager.AddEvent (new EnemySpawnEvent(typeof(AcidPlant), 11, myGrid, new GridPos(), new CorrosiveStickItem()));
		
		base.FinalisePickups ();
	}
}

/// <summary>
/// Set piece with one level-1 CrusaderFindPacifist surrounded by nine god altars.
/// </summary>
public class FindCrusaderSetPiece : DungeonBuilderBase
{
	public FindCrusaderSetPiece ()
	{
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.BuildLevel (_gridManager, new CrusaderSetPieceGenerator (), new DarkForestTileset(), _isRoot);
		RevealGrid ();
	}
	
	protected override void FinalisePickups()
	{
		// CrusaderFindPacifist sits at (6,4), on the middle column of the altar layout.
		EventManager.AddEvent (new EnemySpawnEvent(typeof (CrusaderFindPacifist), 1, myGrid, new GridPos(6, 4), null));
		
		//God Temples
		AddItemEvent (typeof(AltarSpawnEvent), new object[]{new GodGlowingGuardian()}, new GridPos(2,5));
		// The altars mirror each other around column 6: (2,5)/(10,5), (1,3)/(11,3), (2,1)/(10,1)
		// and (4,1)/(8,1), with GodPactmaker alone on the axis at (6,1). Each AltarSpawnEvent gets
		// a newly created god object as its only argument.
		AddItemEvent (typeof(AltarSpawnEvent), new object[]{new GodEarthmother()}, new GridPos(1,3));
		AddItemEvent (typeof(AltarSpawnEvent), new object[]{new GodBinlor()}, new GridPos(2,1));
		AddItemEvent (typeof(AltarSpawnEvent), new object[]{new GodMysteraAnnur()}, new GridPos(4,1));
		AddItemEvent (typeof(AltarSpawnEvent), new object[]{new GodPactmaker()}, new GridPos(6,1));
		AddItemEvent (typeof(AltarSpawnEvent), new object[]{new GodTikkiTooki()}, new GridPos(8,1));
		AddItemEvent (typeof(AltarSpawnEvent), new object[]{new GodTaurog()}, new GridPos(10,1));
		AddItemEvent (typeof(AltarSpawnEvent), new object[]{new GodDracul()}, new GridPos(11,3));
		AddItemEvent (typeof(AltarSpawnEvent), new object[]{new GodJehoraJeheyu()}, new GridPos(10,5));
		
		base.FinalisePickups ();
	}
}

/// <summary>
/// Set piece with a signpost and a SacrificeGoat; CultGoatHandler is registered in Build.
/// </summary>
public class CultGoatSetPiece : DungeonBuilderBase
{
	public CultGoatSetPiece ()
	{

	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.BuildLevel (_gridManager, new CultGoatGenerator(), new NecroTileset(), _isRoot);
		EventManager.AddHandler (new CultGoatHandler());
	}
	
	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();
		
		string str = "SubDungeonSign_CultGoat";
		// The sign text is fetched from TextManager by the key held in str when this line runs.
		// The sign stands at (1,3), two rows below the SacrificeGoat at (1,1).
		AddItemEvent (typeof (SignpostSpawnEvent), new object[] {textManager.GetText(str)}, new GridPos (1,3));
		EventManager.AddEvent (new EnemySpawnEvent(typeof(SacrificeGoat), 1, myGrid, new GridPos(1,1), null));
		
		base.FinalisePickups ();
	}
}

/// <summary>
/// Set piece with a level-10 AvatarBoss on an EgyptDeepTileset map that is partially revealed
/// through events.
/// </summary>
public class DemonLibrarySetPiece : DungeonBuilderBase
{
	public DemonLibrarySetPiece()
	{
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.BuildLevel (_gridManager, new AvatarSetPieceGenerator(), new EgyptDeepTileset(), _isRoot);
		// Posts one PartiallyRevealEvent per cell, xBlocks × yBlocks events in all; a 12 by 12
		// grid gives 144. This goes through EventManager, whereas the other set pieces call myGrid
		// directly.
		for (int x = 0; x < myGrid.xBlocks; x++)
		{
			for (int y = 0; y < myGrid.yBlocks; y++)
			{
				EventManager.AddEvent(new PartiallyRevealEvent (myGrid, x, y));
			}
		}
		// Assigned after BuildLevel, so it replaces any sourcePos value BuildLevel may have left.
		sourcePos = new GridPos (10,10);
	}
	
	protected override void FinalisePickups()
	{
		EventManager.AddEvent (new EnemySpawnEvent(typeof(AvatarBoss), 10, myGrid, new GridPos(5,5), null));
		
		base.FinalisePickups ();
	}
}

/// <summary>
/// Set piece with a level-5 Volschenk at (2,4) and a sign at (2,1); BankSubDungeonHandler is
/// registered in Build.
/// </summary>
public class BankSetPiece : DungeonBuilderBase
{
	public BankSetPiece()
	{
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.BuildLevel (_gridManager, new BankSetPieceGenerator(), new NecroTileset(), _isRoot);
		EventManager.AddHandler (new BankSubDungeonHandler());
	}
	
	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();
		
		EventManager.AddEvent (new EnemySpawnEvent(typeof(Volschenk), 5, myGrid, new GridPos(2,4), null));
		AddItemEvent (typeof (SignpostSpawnEvent), new object[] {textManager.GetText("DungeonSign_VolschenkSign")}, new GridPos(2,1));
		
		base.FinalisePickups ();
	}
}
/// <summary>
/// Set piece with a level-6 Glenrick at (3,1) on a DungeonPainTileset map, with
/// GlenrickSubDungeonHandler registered.
/// </summary>
public class GlenrickSetPiece : DungeonBuilderBase
{
	public GlenrickSetPiece()
	{

	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.BuildLevel (_gridManager, new GlenrickGenerator(), new DungeonPainTileset(), _isRoot);
		EventManager.AddHandler (new GlenrickSubDungeonHandler());
	}
	
	protected override void FinalisePickups()
	{
		EventManager.AddEvent (new EnemySpawnEvent(typeof(Glenrick), 6, myGrid, new GridPos(3,1), null));
		
		base.FinalisePickups ();
	}
	
}

/// <summary>
/// Revealed graveyard set piece with gravestone signs, a quest trigger and five gold drops.
/// </summary>
public class GraveyardSetPiece : DungeonBuilderBase
{
	public GraveyardSetPiece()
	{
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.BuildLevel (_gridManager, new GraveyardSetPieceGenerator (), new SwampRuinTileset(), _isRoot);
		RevealGrid ();
		EventManager.AddHandler (new GraveyardSubDungeonHandler());
	}
	
	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();
		
		AddItemEvent (typeof (SignpostSpawnEvent), new object[] {textManager.GetText("DungeonSign_GraveStone01")}, new GridPos(3,3));
		// This QuestTriggerSpawnEvent shares cell (3,3) with the first gravestone sign. Its
		// arguments are the GraveStoneReadEvent01 type and a texture path string.
		AddItemEvent(typeof (QuestTriggerSpawnEvent), new object[] {typeof (GraveStoneReadEvent01), "textures/Blank"}, new GridPos (3,3));
		AddItemEvent (typeof (SignpostSpawnEvent), new object[] {textManager.GetText("DungeonSign_GraveStone03")}, new GridPos(3,11));
		AddItemEvent (typeof (SignpostSpawnEvent), new object[] {textManager.GetText("DungeonSign_GraveStone04")}, new GridPos(9,8));
		AddItemEvent (typeof (SignpostSpawnEvent), new object[] {textManager.GetText("DungeonSign_GraveStone05")}, new GridPos(6,9));
		AddItemEvent (typeof (SignpostSpawnEvent), new object[] {textManager.GetText("DungeonSign_GraveStone06")}, new GridPos(6,4));
		AddItemEvent (typeof (SignpostSpawnEvent), new object[] {textManager.GetText("DungeonSign_GraveStone07")}, new GridPos(8,1));

		Chooser sizeChooser = new Chooser (new object[] {1,2,3},true);
		// Five gold events, all taking their size from the same Chooser over 1, 2 and 3.
		AddMultipleItemEvents(5, typeof(GoldSpawnEvent), new object[] {sizeChooser});	
		
		base.FinalisePickups ();
	}
}

/// <summary>
/// Set piece whose lower rows are revealed, with a level-5 HitballManager and
/// HitBallSubDungeonHandler.
/// </summary>
public class HitBallSetPiece : DungeonBuilderBase
{
	public HitBallSetPiece()
	{
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.BuildLevel (_gridManager, new HitBallSetPieceGenerator(), new DungeonPainTileset(), _isRoot);
		EventManager.AddHandler (new HitBallSubDungeonHandler());
		// Reveals every column for rows 7 up to yBlocks - 1. With yBlocks of 12 that is rows 7 to
		// 11, and with yBlocks of 7 or less the inner loop never runs. Cells are revealed one at a
		// time through myGrid.RevealGrid, not the builder's RevealGrid().
		for (int x = 0 ; x < myGrid.xBlocks; x++)
		{
			for (int y = 7; y < myGrid.yBlocks; y++)
			{
				myGrid.RevealGrid (x,y);
			}
		}
	}
	
	protected override void FinalisePickups()
	{
		// HitballManager is placed at (1,8), inside the band revealed in Build.
		EventManager.AddEvent (new EnemySpawnEvent(typeof(HitballManager), 5, myGrid, new GridPos(1,8), null));
		
		base.FinalisePickups ();
	}
}

/// <summary>
/// Set piece with two signs, a Zombie, and a ZombieDogItem and WhistleItem on the floor.
/// </summary>
public class KennelSetPiece : DungeonBuilderBase
{
	public KennelSetPiece()
	{
		
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.BuildLevel (_gridManager, new KennelSetPieceGenerator(), new NecroTileset(), _isRoot);
	}
	
	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();
		
		AddItemEvent (typeof (SignpostSpawnEvent), new object[] {textManager.GetText("DungeonSign_UndeadKennel")}, new GridPos(6,1));
		AddItemEvent (typeof (SignpostSpawnEvent), new object[] {textManager.GetText("DungeonSign_UndeadKennelDog")}, new GridPos(1,2));
		EventManager.AddEvent (new EnemySpawnEvent(typeof(Zombie), 1, myGrid, new GridPos(4,1), null));
		
		// Both items go through AddItemEvent with the ItemSpawnEvent type and an item instance as
		// the argument, rather than an ItemSpawnEvent built directly as in the puzzle stages.
		AddItemEvent (typeof(ItemSpawnEvent), new object[]{new ZombieDogItem()}, new GridPos(0,1));
		AddItemEvent (typeof(ItemSpawnEvent), new object[]{new WhistleItem()}, new GridPos(2,1));
		
		base.FinalisePickups ();
	}
}

/// <summary>
/// Set piece whose only placed content is a quest trigger; MonsterShopSubDungeonHandler is
/// registered in Build.
/// </summary>
public class MonsterShopSetPiece : DungeonBuilderBase
{
	public MonsterShopSetPiece()
	{
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.BuildLevel (_gridManager, new MonsterShopSetPieceGenerator(), new DungeonPainTileset(), _isRoot);
		EventManager.AddHandler (new MonsterShopSubDungeonHandler());
	}
	
	protected override void FinalisePickups()
	{
		// The QuestTriggerSpawnEvent at (2,2) gets the MonsterShopSubDungeonEvent type and a
		// number as its arguments.
		AddItemEvent (typeof(QuestTriggerSpawnEvent), new object[] {typeof (MonsterShopSubDungeonEvent), 3078}, new GridPos(2,2));
		
		base.FinalisePickups ();
	}
}

/// <summary>
/// Revealed set piece with a treasure cluster and three level-10 trolls; NewWorldSubDungeonHandler
/// is registered.
/// </summary>
public class NewWorldSetPiece : DungeonBuilderBase
{
	public NewWorldSetPiece()
	{
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.BuildLevel (_gridManager, new NewWorldSetPieceGenerator(), new DeepCaveTileset(), _isRoot);
		EventManager.AddHandler (new NewWorldSubDungeonHandler());
		RevealGrid ();
	}
	
	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();
		
		// The sign at (7,3) is ringed by all eight neighbouring cells, each used exactly once.
		// Gold of 9, 7 and 3 sits at (6,2), (8,3) and (7,4), and the other five cells get items
		// chosen through MakeTypeChooser.
		AddItemEvent (typeof(SignpostSpawnEvent), new object[] {textManager.GetText("DungeonSign_NewWorldTreasure")}, new GridPos(7,3));
		AddItemEvent (typeof(GoldSpawnEvent), new object[] {9}, new GridPos(6,2));
		AddItemEvent (typeof(GoldSpawnEvent), new object[] {7}, new GridPos(8,3));
		AddItemEvent (typeof(GoldSpawnEvent), new object[] {3}, new GridPos(7,4));
		
		AddItemEvent (typeof(ItemSpawnEvent), new object[] {MakeTypeChooser (typeof (SwordItem))}, new GridPos(6,3));
		AddItemEvent (typeof(ItemSpawnEvent), new object[] {MakeTypeChooser (typeof (HealthPotionItem))}, new GridPos(6,4));
		AddItemEvent (typeof(ItemSpawnEvent), new object[] {MakeTypeChooser (typeof (WispGemItem))}, new GridPos(7,2));
		AddItemEvent (typeof(ItemSpawnEvent), new object[] {MakeTypeChooser (typeof (TokolosheCharmItem))}, new GridPos(8,2));
		AddItemEvent (typeof(ItemSpawnEvent), new object[] {MakeTypeChooser (typeof (ManaPotionItem))}, new GridPos(8,4));
		
		// The three trolls are placed far from the treasure cluster, at (3,12), (11,11) and
		// (12,3).
		EventManager.AddEvent (new EnemySpawnEvent(typeof(WorldTroll02), 10, myGrid, new GridPos(3,12), null));
		EventManager.AddEvent (new EnemySpawnEvent(typeof(WorldTroll01), 10, myGrid, new GridPos(11,11), null));
		EventManager.AddEvent (new EnemySpawnEvent(typeof(WorldTroll03), 10, myGrid, new GridPos(12,3), null));
		
		base.FinalisePickups ();
	}
}

/// <summary>
/// Ice-cave set piece with a level-10 Marwood and three Hellboys; PanLabyrinthHandler is
/// registered.
/// </summary>
public class PanLabyrinthSetPiece : DungeonBuilderBase
{
	public PanLabyrinthSetPiece()
	{
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.BuildLevel (_gridManager, new PanLabyrinthSetPieceGenerator(), new IceCaveTileset(), _isRoot);
		EventManager.AddHandler (new PanLabyrinthHandler());
	}
	
	protected override void FinalisePickups()
	{
		EventManager.AddEvent (new EnemySpawnEvent(typeof(Marwood), 10, myGrid, new GridPos(3,7), null));
		
		// With Marwood posted at (3,7), these five calls mark the rest of the block x = 3 to 5, y
		// = 7 to 8 as occupied. They run before the three Hellboy spawns, which are given default
		// GridPos values.
		myGrid.SetOccupied (new GridPos(4,7));
		myGrid.SetOccupied (new GridPos(5,7));
		myGrid.SetOccupied (new GridPos(3,8));
		myGrid.SetOccupied (new GridPos(4,8));
		myGrid.SetOccupied (new GridPos(5,8));
		
		EventManager.AddEvent (new EnemySpawnEvent(typeof(Hellboy), 1, myGrid, new GridPos(), null));
		EventManager.AddEvent (new EnemySpawnEvent(typeof(Hellboy), 1, myGrid, new GridPos(), null));
		EventManager.AddEvent (new EnemySpawnEvent(typeof(Hellboy), 1, myGrid, new GridPos(), null));
		
		base.FinalisePickups ();
	}
}

/// <summary>
/// Dark-forest set piece with a level-9 PenMageDragon; PenMageSubDungeonHandler is registered.
/// </summary>
public class PenDragonSetPiece : DungeonBuilderBase
{
	public PenDragonSetPiece()
	{
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.BuildLevel (_gridManager, new PenDragonSetPieceGenerator(), new DarkForestTileset(), _isRoot);
		EventManager.AddHandler (new PenMageSubDungeonHandler());
		RevealGrid ();
		// After RevealGrid, this partially conceals x from 3 to xBlocks - 3 and y from 3 to
		// yBlocks - 3. That leaves a visible border three cells wide on the low sides and two on
		// the high sides; with xBlocks of 12 the concealed columns are 3 to 9. If the two steps
		// were swapped, RevealGrid would run last over these cells.
		for (int x = 3; x < myGrid.xBlocks-2; x++)
		{
			for (int y = 3; y < myGrid.yBlocks-2; y++)
			{
				myGrid.PartiallyConcealGrid (x,y);
			}
		}
	}
	
	protected override void FinalisePickups()
	{
		// The dragon at (4,4) falls inside the concealed block when the grid is at least 7 cells
		// each way.
		EventManager.AddEvent (new EnemySpawnEvent(typeof(PenMageDragon), 9, myGrid, new GridPos(4,4), null));
		
		base.FinalisePickups ();
	}
}

/// <summary>
/// Dark-forest set piece with a level-10 SeaWarrior at (13,1); SeaWarriorSubDungeonHandler is
/// registered.
/// </summary>
public class SeaWarriorSetPiece : DungeonBuilderBase
{
	public SeaWarriorSetPiece()
	{
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.BuildLevel (_gridManager, new SeaWarriorSetPieceGenerator(), new DarkForestTileset(), _isRoot);
		RevealGrid ();
		EventManager.AddHandler (new SeaWarriorSubDungeonHandler());
		
		//Partially conceal the impassable blocks of the inner area
		for (int x = 4; x < myGrid.xBlocks-4; x++)
		{
			for (int y = 4; y < myGrid.yBlocks-4; y++)
			{
				// Bitwise test: a cell is concealed when its Passable bit is clear, whatever other
				// flags it carries. The scan keeps a four-cell margin on every side, so with
				// xBlocks of 16, x runs from 4 to 11.
				if ((myGrid.GetGridFlags (new GridPos(x,y)) & GridFlags.Passable) == 0)
				{
					myGrid.PartiallyConcealGrid (x,y);
				}
			}
		}
	}
	
	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();
		
		EventManager.AddEvent (new EnemySpawnEvent(typeof(SeaWarrior), 10, myGrid, new GridPos(13,1), null));
		
		base.FinalisePickups ();
	}
}

/// <summary>
/// Swamp-ruin set piece where the edges of a revealed map are partially concealed around a level-9
/// SaintSolitude.
/// </summary>
public class SolitudeSetPiece : DungeonBuilderBase
{
	public SolitudeSetPiece()
	{
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.BuildLevel (_gridManager, new SolitudeSetPieceGenerator(), new SwampRuinTileset(), _isRoot);
		EventManager.AddHandler (new SolitudeSubDungeonHandler());
		RevealGrid ();
		
		//Left Side
		for (int x = 0; x < 3; x++)
		{
			// This loop and the right-side one use fixed bounds, not xBlocks or yBlocks. Each
			// covers three columns by 13 rows, 39 cells, for 78 in all.
			for (int y = 0; y < 13; y++)
			{
				myGrid.PartiallyConcealGrid (x,y);
			}
		}
		
		//Right Side
		for (int x = 12; x < 15; x++)
		{
			for (int y = 0; y < 13; y++)
			{
				myGrid.PartiallyConcealGrid (x,y);
			}
		}
		
		//Top
		myGrid.PartiallyConcealGrid (3,0);
		// The top cells mirror each other around column 7: (3,0)/(11,0), (4,0)/(10,0) and
		// (3,1)/(11,1).
		myGrid.PartiallyConcealGrid (4,0);
		myGrid.PartiallyConcealGrid (10,0);
		myGrid.PartiallyConcealGrid (11,0);
		myGrid.PartiallyConcealGrid (3,1);
		myGrid.PartiallyConcealGrid (11,1);
		
		//Bottom
		myGrid.PartiallyConcealGrid (3,7);
		// The bottom cells are mirrored around column 7 as well. Column 3 pairs with 11 over rows
		// 7 to 11, column 4 with 10 over rows 8 to 10, and (5,9) with (9,9), giving 18 cells.
		myGrid.PartiallyConcealGrid (3, 8);
		myGrid.PartiallyConcealGrid (3, 9);
		myGrid.PartiallyConcealGrid (3, 10);
		myGrid.PartiallyConcealGrid (3, 11);
		myGrid.PartiallyConcealGrid (4, 8);
		myGrid.PartiallyConcealGrid (4, 9);
		myGrid.PartiallyConcealGrid (4, 10);
		myGrid.PartiallyConcealGrid (5, 9);
		myGrid.PartiallyConcealGrid (11, 7);
		myGrid.PartiallyConcealGrid (11, 8);
		myGrid.PartiallyConcealGrid (11, 9);
		myGrid.PartiallyConcealGrid (11, 10);
		myGrid.PartiallyConcealGrid (11, 11);
		myGrid.PartiallyConcealGrid (10, 8);
		myGrid.PartiallyConcealGrid (10, 9);
		myGrid.PartiallyConcealGrid (10, 10);
		myGrid.PartiallyConcealGrid (9, 9);
	}
	
	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();
		
		// SaintSolitude at (7,4) and the sign at (7,8) both lie on column 7, the axis of the
		// mirrored conceal pattern.
		EventManager.AddEvent (new EnemySpawnEvent(typeof(SaintSolitude), 9, myGrid, new GridPos(7,4), null));
		AddItemEvent (typeof (SignpostSpawnEvent), new object[] {textManager.GetText("DungeonSign_SaintSolitudeEntry")}, new GridPos(7,8));
		
		base.FinalisePickups ();
	}
}

/// <summary>
/// Set piece with eight treasure items, an intro sign and a quest trigger;
/// SpiderTempleSubDungeonHandler is registered.
/// </summary>
public class SpiderTempleSetPiece : DungeonBuilderBase
{
	public SpiderTempleSetPiece()
	{
		
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.BuildLevel (_gridManager, new SpiderTempleSetPieceGenerator(), new NecroTileset(), _isRoot);
		EventManager.AddHandler (new SpiderTempleSubDungeonHandler());
		
		for (int x = 0; x < 13; x++)
		{
			for (int y = 0; y < 13; y++)
			{
				// Partially reveals a fixed 13 by 13 block, 169 cells, regardless of xBlocks and
				// yBlocks.
				myGrid.PartiallyRevealGrid (x, y);
			}
		}
		// Runs after the loop, so (6,4) ends fully revealed rather than partially. The same cell
		// holds the quest trigger placed in FinalisePickups.
		myGrid.RevealGrid (6,4);
	}
	
	protected override void FinalisePickups()
	{
		//Treasure rooms
		AddItemEvent (typeof(ItemSpawnEvent), new object[]{MakeTypeChooser (typeof (HealthPotionItem))}, new GridPos (1,9));
		// The treasure items form mirrored pairs around column 6, at x = 1 and x = 11 on rows 9,
		// 6, 4 and 1. Each item is chosen through MakeTypeChooser.
		AddItemEvent (typeof(ItemSpawnEvent), new object[]{MakeTypeChooser (typeof (ManaPotionItem))}, new GridPos (11,9));
		AddItemEvent (typeof(ItemSpawnEvent), new object[]{MakeTypeChooser (typeof (ManaFortitudePotionItem))}, new GridPos (11,6));
		AddItemEvent (typeof(ItemSpawnEvent), new object[]{MakeTypeChooser (typeof (AntidotePotionItem))}, new GridPos (1,6));
		AddItemEvent (typeof(ItemSpawnEvent), new object[]{MakeTypeChooser (typeof (CompressionSealItem))}, new GridPos (11,4));
		AddItemEvent (typeof(ItemSpawnEvent), new object[]{MakeTypeChooser (typeof (TranslocationSealItem))}, new GridPos (1,4));
		AddItemEvent (typeof(ItemSpawnEvent), new object[]{MakeTypeChooser (typeof (StrengthPotionItem))}, new GridPos (11,1));
		AddItemEvent (typeof(ItemSpawnEvent), new object[]{MakeTypeChooser (typeof (CrushingPotionItem))}, new GridPos (1,1));
		
		// The intro sign is on the middle column at (6,10), below the treasure pairs.
		AddItemEvent (typeof(SignpostSpawnEvent), new object[] {TextManager.getTextManager().GetText ("DungeonSign_SpiderTemple_Intro")}, new GridPos(6,10));
		
		// The QuestTriggerSpawnEvent gets the SpiderTempleEvent type and a number as its
		// arguments, at the cell fully revealed in Build.
		AddItemEvent(typeof (QuestTriggerSpawnEvent), new object[] {typeof (SpiderTempleEvent), 16402}, new GridPos (6,4));
		
		base.FinalisePickups ();
	}
}
