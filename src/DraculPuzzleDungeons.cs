/*
 * Three puzzle levels on PuzzleDungeonBase that follow the Binlor pattern but use NecroTileset,
 * DraculHandler and GodDracul. Build runs the base build and then BuildLevel, registers
 * GodPuzzleHandler, queues a ConvertGodEvent and reveals the grid. In the second and third levels
 * it also queues a fireball glyph, a health potion and a mana potion for the player. The third
 * level uses a set-piece generator, swaps the class sprite sheet and, in FinalisePickups,
 * surrounds the quest trigger with blood. Each FinalisePickups places the
 * carvedRuneSigismundPossible quest trigger, the enemies, the boss and the signposts, and then
 * calls the base version.
 */
using UnityEngine;

public class DraculPuzzleDungeon01 : PuzzleDungeonBase
{
	public DraculPuzzleDungeon01():base()
	{
		bossLevel = 2;
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		base.BuildLevel(_gridManager, new DraculPuzzleGenerator01(), new NecroTileset (), _isRoot);
	
		EventManager.AddHandler(new GodPuzzleHandler());
		// The last argument is 0 in the first two Dracul levels and -2 in the third.
		EventManager.AddEvent(new ConvertGodEvent(typeof(DraculHandler), new GodDracul(), 0));
		
		RevealGrid();
	}
	
	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();
		
		AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[]{typeof(GodPuzzleEvent), (int)GlobalConstants.carvedRuneSigismundPossible }, new GridPos(0, 3));
		
		// A Goat at level 1 is queued before the level 2 boss at (4,1). Here bossLevel is 2,
		// matching the boss's level.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Goat), 1, myGrid, new GridPos(4, 3)));		
		EventManager.AddEvent(new EnemySpawnEvent(typeof(DraculPuzzleBoss01), 2, myGrid, new GridPos(4, 1)));
		
		AddItemEvent(typeof(SignpostSpawnEvent), new object[]{textManager.GetText("Puzzle_Dracul01_Hint")}, new GridPos(2, 2));

		base.FinalisePickups();
	}
}
    
    
public class DraculPuzzleDungeon02 : PuzzleDungeonBase
{
	public DraculPuzzleDungeon02():base()
	{
		bossLevel = 3;
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		base.BuildLevel(_gridManager, new DraculPuzzleGenerator02(), new NecroTileset(), _isRoot);
	
		EventManager.AddHandler(new GodPuzzleHandler());
		EventManager.AddEvent(new ConvertGodEvent(typeof(DraculHandler), new GodDracul(), 0));
			
		RevealGrid();
		
		InventoryItem item = new FireballGlyph();
		
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
	
		item = new HealthPotionItem();
		
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
		
		item = new ManaPotionItem();
		
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
	}
	
	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();
		
		AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[]{typeof(GodPuzzleEvent), (int)GlobalConstants.carvedRuneSigismundPossible }, new GridPos(2, 2));
		
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Goat), 1, myGrid, new GridPos(4, 3)));		
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Wraith), 2, myGrid, new GridPos(3, 4)));		
		// This boss spawns at level 3, equal to this class's bossLevel. The Goat and Wraith are
		// queued at levels 1 and 2.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(DraculPuzzleBoss02), 3, myGrid, new GridPos(1, 0)));
		
		AddItemEvent(typeof(SignpostSpawnEvent), new object[]{textManager.GetText("Puzzle_Dracul02_Hint")}, new GridPos(0, 3));
		AddItemEvent(typeof(SignpostSpawnEvent), new object[]{textManager.GetText("Puzzle_Dracul02_Hint02")}, new GridPos(1, 4));

		base.FinalisePickups();
	}
}

public class DraculPuzzleDungeon03 : PuzzleDungeonBase
{
	public DraculPuzzleDungeon03():base()
	{
		bossLevel = 3;
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		// Uses DraculCryptSetPieceGenerator rather than a numbered puzzle generator, and this
		// fixes the layout that the coordinates in FinalisePickups refer to.
		base.BuildLevel(_gridManager, new DraculCryptSetPieceGenerator(), new NecroTileset(), _isRoot);
	
		EventManager.AddHandler(new GodPuzzleHandler());
		EventManager.AddEvent(new ConvertGodEvent(typeof(DraculHandler), new GodDracul(), -2));
			
		RevealGrid();
		
		InventoryItem item = new FireballGlyph();
		
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
	
		item = new HealthPotionItem();
		
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
		
		item = new ManaPotionItem();
		
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
		
		string spriteSheetName = "textures/OrcClassSheet";
		
		// Builds a 4 by 4 sheet from textures/OrcClassSheet, sized 30 by 30, with a white Vector4
		// colour.
		SpriteSheet spriteSheet = new SpriteSheet(spriteSheetName, 4, 4, 30.0f, 30.0f, new Vector4(1.0f, 1.0f, 1.0f, 1.0f));
		
		// Replaces the sheet at the fixedSpriteClassSheet slot. Of the three Build methods, only
		// this one changes sprites.
		SpriteLoader.GetSpriteLoader().ChangeSpriteSheet((int)GlobalConstants.fixedSpriteClassSheet, spriteSheet);
	}
	
	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();
		
		AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[]{typeof(GodPuzzleEvent), (int)GlobalConstants.carvedRuneSigismundPossible }, new GridPos(5, 5));
		
		// The four zombies occupy the corners (1,1), (1,9), (9,9) and (9,1), all at level 2.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieDracul), 2, myGrid, new GridPos(1, 1)));		
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieDracul), 2, myGrid, new GridPos(1, 9)));		
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieDracul), 2, myGrid, new GridPos(9, 9)));		
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieDracul), 2, myGrid, new GridPos(9, 1)));
		
		// Walks the 3 by 3 block x 4..6, y 4..6 around the quest trigger at (5,5).
		for(int x=4;x<=6;x++)
		{
			for(int y=4;y<=6;y++)
			{
				// Skips only the centre cell (5,5). Of the 9 cells, 8 get a BloodSpawnEvent; for
				// example, (4,5) passes because x is not 5, while (5,5) fails both tests.
				if(x != 5 || y != 5)
				{
					EventManager.AddEvent(new BloodSpawnEvent(myGrid, new GridPos(x, y)));		
				}
			}	
		}
		
		// The level 3 boss is queued after the blood, at (5,9) between the zombies at (1,9) and
		// (9,9).
		EventManager.AddEvent(new EnemySpawnEvent(typeof(DraculPuzzleBoss03), 3, myGrid, new GridPos(5, 9)));
		
		// Reveals the boss's cell (5,9).
		EventManager.AddEvent(new RevealEvent(myGrid, 5, 9));
		
		// The single hint signpost stands at (5,2).
		AddItemEvent(typeof(SignpostSpawnEvent), new object[]{textManager.GetText("Puzzle_Dracul03_Hint")}, new GridPos(5, 2));

		base.FinalisePickups();
	}
}
