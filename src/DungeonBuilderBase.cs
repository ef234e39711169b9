/*
 * Builds one dungeon level and links it to the sub-dungeons reached from it. Build gathers enemy,
 * boss, god and secret-region types from InfoCarrier. BuildLevel then creates a GridLevel through
 * a generator and places the player. It labels every reachable tile with its step distance from
 * the start, spawns enemies in distance bands and queues pickup, altar and stairs events. Pickups
 * wait in itemList as SpawnPickupEventBase objects built by reflection, and reach EventManager
 * only when PlacePickups runs. Child dungeons are built from inside the parent's BuildLevel, which
 * then reads each child's grid and arrival tile to place stairs.
 */
using UnityEngine;
using System.Collections.Generic;
using Ionic.Zlib;

public class DungeonBuilderBase {
	/// <summary>
	/// Created only for the root in PlaceShops; it is an empty Chooser unless shop item types
	/// remain after potions and locker items are removed.
	/// </summary>
	protected Chooser shopItemChooser;
	/// <summary>
	/// Built in PopulatePickups from glyphPool and used to draw the glyph pickups.
	/// </summary>
	protected Chooser glyphChooser;
	/// <summary>
	/// How many glyph pickups PopulatePickups queues: 5 by default, or 6 or 4 depending on the
	/// preparations read in SetGlyphs.
	/// </summary>
	protected int glyphNumber;
	protected int glyphPriority;
	protected bool glyphWeighting;
	protected int glyphValue;
	protected System.Type forceQuest;
	protected List<System.Type> glyphPool;
	/// <summary>
	/// How many stairs pairs the parent's BuildLevel creates into this dungeon when it is a child.
	/// </summary>
	protected int numStairs;
	/// <summary>
	/// Tile in the parent grid where stairs into this dungeon start. An x of -1 makes the parent's
	/// BuildLevel pick a random clear tile instead.
	/// </summary>
	protected GridPos sourcePos = new GridPos();
	
	protected GridManager gridManager;
	
	//Grids
	protected GridPos playerPos;	//Where the player is placed
	/// <summary>
	/// Set from FindGridBlockDistances, so it is one more than the largest step count reached.
	/// </summary>
	protected int maxDistance;		//Maximum distance from any point in the grid to the player's start position
	
	protected List<System.Type> regionPool;
	protected List<System.Type> secretRegionPool;
	protected List<System.Type> enemyTypeList;	//Enemies will be spawned from this list
	protected List<System.Type> bossTypeList;

	protected List<System.Type> godTypeList;
	/// <summary>
	/// Number of enemy tiers: PlaceEnemies spawns tiers 1 to bossLevel-1 and gives every boss the
	/// level bossLevel.
	/// </summary>
	protected int bossLevel;
	
	protected List<SpawnPickupEventBase> itemList;
	
	public GridPos PlayerPos {get {return playerPos;}}
	
	public GridLevel MyGrid {get {return myGrid;}}	//The grid level associated with this builder
	
	protected GridLevel myGrid;

	protected List<DungeonBuilderBase> childDungeons;	//Child dungeons to be generated after this one
	//Difficulty stuff
	protected float enemyLowerBound;    //Minimum percentage of distance to entrance that enemies will be placed
	protected float enemyUpperBound;    //Maximum percentage of distance to entrance that enemies will be placed
	protected float enemyToughness;    //Grid toughness is applied to enemy spawns
	protected Difficulty difficultyRating;  //Difficulty of this subdungeon

	protected bool addRandom;

	/// <summary>
	/// When false on the root, PlacePickups copies it onto the EnemySpawnHandler.
	/// </summary>
	protected bool trophyDrops;
	protected bool isRoot;	//This does not have any source, so it is the root
	protected bool randomDraw;
	protected bool hideCompletion;
	protected bool allowClassBonus;
	protected string wallSprite;
	protected string floorSprite;
	protected string waterSprite;
	public bool IsRoot {get {return isRoot;}}
	public bool RandomDraw {get {return randomDraw;}}
	public bool HideCompletion {get {return hideCompletion;}}
	public bool AllowClassBonus {get {return allowClassBonus;}}
	public bool AddRandom {get {return addRandom;} }
	
	public List<DungeonBuilderBase> ChildDungeons {get {return childDungeons;} set {childDungeons = value;}}
	public List<SpawnPickupEventBase> ItemList {get {return itemList;} set {itemList = value;}}
	
	public float EnemyToughness {get {return enemyToughness;} }
	public float EnemyLowerBound {get {return enemyLowerBound;}}
	public float EnemyUpperBound {get {return enemyUpperBound;}}
	
	public int MaxDistance {get {return maxDistance;}}
	public int BossLevel {get {return bossLevel;}}
	public Difficulty DifficultyRating {get {return difficultyRating;}}
	
	public List<System.Type> BossTypeList {get {return bossTypeList;}}
	public List<System.Type> GodTypeList { get { return godTypeList; } }
	
	public Chooser ShopItemChooser {get {return shopItemChooser;}}
	public Chooser GlyphChooser { get { return glyphChooser; } }
	
	public int GlyphNumber {get { return glyphNumber; } set { glyphNumber = value; } }
	public bool GlyphWeighting {get { return glyphWeighting; }}
	
	public int NumStairs{get {return numStairs;} set{numStairs = value;}}
	public System.Type ForceQuest {get {return forceQuest;}}

	/// <summary>
	/// Default enemy band 0.5 to 1.0, so ordinary tiers start about halfway out from the player's
	/// start. Difficulty defaults to Normal, with one stairs pair per child.
	/// </summary>
	public DungeonBuilderBase() {
		enemyTypeList = new List<System.Type>();
		bossTypeList = new List<System.Type>();
		godTypeList = new List<System.Type>();
		bossLevel = 10;
		itemList = new List<SpawnPickupEventBase>();
		regionPool = new List<System.Type>();
		secretRegionPool = new List<System.Type>();
		childDungeons = new List<DungeonBuilderBase>();

		enemyLowerBound = 0.5f;
		enemyUpperBound = 1.0f;
        enemyToughness = 1.0f;
        difficultyRating = Difficulty.Normal;
		randomDraw = false;
		hideCompletion = false;
		allowClassBonus = true;
		addRandom = false;
		trophyDrops = true;
		glyphWeighting = false;
        glyphValue = 100;
		numStairs = 1;

	}
	
	/// <summary>
	/// Fills glyphPool with nine base glyph types plus the glyph types of every kingdom building; a
	/// building type can add a glyph already in the list, so duplicates are possible.
	/// </summary>
	public virtual void SetGlyphs() {
		glyphPool = new List<System.Type>();
		glyphPool.Add(typeof(FireballGlyph));
		glyphPool.Add(typeof(SummonGlyph));
		glyphPool.Add(typeof(FirstStrikeGlyph));
		glyphPool.Add(typeof(MightGlyph));
		glyphPool.Add(typeof(PetrifyGlyph));
		glyphPool.Add(typeof(WallBlastGlyph));
		glyphPool.Add(typeof(KnockBackGlyph));
		glyphPool.Add(typeof(RevealGlyph));
		glyphPool.Add(typeof(SwapGlyph));
		
		foreach (BuildingBase b in KingdomManager.kingdom.Buildings) {
			glyphPool.AddRange(b.GlyphTypes);
		}

		glyphPriority = 0;
		glyphNumber = 5;
		// Preparations are checked in list order, so if both GlyphMagnet_Extra and
		// GlyphMagnet_Defend are present, the later one in the list sets glyphNumber.
		foreach (BuildingSlot prep in InfoCarrier.GetInfoCarrier().Preparations) {
			if (prep.GetType() == typeof(GlyphMagnet_Extra)) {
				glyphNumber = 6;
			}
			if (prep.GetType() == typeof(GlyphMagnet_Defend)) {
				glyphNumber = 4;
			}
		}
	}
	
	/// <summary>
	/// Uses AddRange, so calling Build twice on one builder adds InfoCarrier's enemy and god types
	/// twice.
	/// </summary>
	public virtual void Build(GridManager gridManager, bool _isRoot) {
		enemyTypeList.AddRange(InfoCarrier.GetInfoCarrier().EnemyTypes);
		// A boss is drawn at random only when no boss type was set beforehand. Unity's integer
		// Random.Range excludes its upper bound, so every index is valid.
		if (bossTypeList.Count == 0) {
			int i = Random.Range(0, InfoCarrier.GetInfoCarrier().BossTypes.Count);
			bossTypeList.Add(InfoCarrier.GetInfoCarrier().BossTypes[i]);
		}
		godTypeList.AddRange(InfoCarrier.GetInfoCarrier().GodTypes);

		// GlobalSecretRegion02 is always a candidate; GlobalSecretRegion01 is added only when
		// secrets are enabled.
		secretRegionPool.Add(typeof(GlobalSecretRegion02));
		if (InfoCarrier.GetInfoCarrier().SecretsEnabled) {
			secretRegionPool.Add(typeof(GlobalSecretRegion01));
		}
	}
	
	public virtual void BuildLevel(GridManager _gridManager, GeneratorBase _generator, Tileset _dungeonTileset, bool _isRoot) {
		isRoot = _isRoot;
		gridManager = _gridManager;
		GeneratorBase thisGenerator = _generator;
		// The grid is sized from the generator's block counts and registered with the manager
		// before Generate fills it.
		myGrid = GridLevel.CreateNew(thisGenerator.xBlocks, thisGenerator.yBlocks, isRoot);
        myGrid.enemyToughness = enemyToughness;
		gridManager.AddGridLevel(myGrid);
		playerPos = thisGenerator.Generate(myGrid);
		// Only the root places the player through PlacePlayer, which also queues the move and gold
		// events.
		if (_isRoot) {
			gridManager.RootDungeon = this;
			playerPos = PlacePlayer(playerPos);
		}
		// An x below 0 means no start tile was found. The loop tries a random clear tile, and
		// regenerates the whole level when that also fails, until a valid start exists.
		while (playerPos.x < 0) {
			playerPos = myGrid.GetRandomClearGridPos(2);
			if (playerPos.x < 0) {
				playerPos = thisGenerator.Generate(myGrid);
			}
		}
		
		// Distances must exist before PlaceEnemies, which reads PlacementLevel on each tile to
		// choose its spawn bands.
		maxDistance = FindGridBlockDistances(playerPos);
		PlaceEnemies(enemyLowerBound, enemyUpperBound);
		
		if (isRoot) {
			PopulatePickups();
		}		

		// Item generation is queued before PlaceAltars adds altars and before the placement event,
		// keeping that order in the queue.
		EventManager.AddEvent(new ItemGenerationEvent(this));
		PlaceAltars();
		EventManager.AddEvent(new ItemPlacementEvent(this));
		
		
		// Region and secret-region children are picked only for the root. Secret region types are
		// checked only when regionPool is non-empty.
		if (_isRoot) {
			PickRegionDungeon();
			if (regionPool.Count > 0) {
				PickSecretRegionDungeon ();
			}

			foreach (BuildingSlot prep in InfoCarrier.GetInfoCarrier().Preparations) {
				prep.SubdungeonGeneration(this);
			}
		}
		VisualiseGrid(_dungeonTileset);
		// Each child is built first, so its grid and player position exist when the stairs between
		// the two grids are placed.
		foreach (DungeonBuilderBase child in childDungeons)
		{
			child.Build(gridManager, false);
			// A fixed sourcePos or playerPos gives every stairs pair the same tile. Positions with
			// x of -1 are drawn again on each pass.
			for(int i = 0; i < child.NumStairs; ++i)
			{
				GridPos sourcePos = child.sourcePos;
				GridPos destPos = child.playerPos;
				if(destPos.x == -1)
				{
					destPos = child.myGrid.GetRandomClearGridPos();
				}
				child.myGrid.SetOccupied(destPos);

				if(sourcePos.x == -1)
				{
					sourcePos = myGrid.GetRandomClearGridPos();
				}
				myGrid.SetOccupied(sourcePos);

				EventManager.AddEvent(new DungeonStairsSpawnEvent(myGrid, sourcePos, child.myGrid, destPos));
				// Reveals the 3 by 3 block centred on the child's arrival tile.
				RevealNineByNine(child.myGrid, destPos);
			}
		}		
		
		// The grid is made current only after all children have been built.
		gridManager.SetCurrentGrid(myGrid);
		EventManager.AddEvent(new PlayerFullRegenEvent(GameManager.player,false));
		if (InfoCarrier.GetInfoCarrier().IsPuzzleDungeon) {
			EventManager.AddHandler(new BasePuzzleHandler());
		}
	}

	/// <summary>
	/// Same weighted pick as PickRegionDungeon, but over secretRegionPool. The chosen child needs a
	/// wall-surrounded tile in this grid and is inserted at the front of childDungeons, so it is
	/// built before the other children.
	/// </summary>
	protected void PickSecretRegionDungeon()
	{
		if(regionPool.Count == 0)
		{
			return;
		}
		
		//build a list of applicable regions
		List<RegionBase> possibleRegions = new List<RegionBase>();
		List<System.Type> weightedList = new List<System.Type>();
		
		foreach(System.Type curType in secretRegionPool)
		{
			// The first public constructor of each region type is invoked with no arguments, so it
			// must take none.
			System.Reflection.ConstructorInfo[] ctors = curType.GetConstructors();
			RegionBase newRegion = (RegionBase) ctors[0].Invoke(new object[]{});
			possibleRegions.Add(newRegion);
			
			//for each quest check and see if that quest's setpiece matches any regions we've found
			foreach(QuestBase curQuest in InfoCarrier.GetInfoCarrier().QuestData)
			{
				// An active quest adds its set piece to a region of its type unless the quest
				// names this builder's own type as its dungeon.
				if(curQuest.Active && curQuest.SetPiece != null &&  curQuest.RegionType == newRegion.GetType())
				{					
					if (curQuest.Dungeon == null || curQuest.Dungeon != this.GetType()) {
						newRegion.SubDungeonList.Add(curQuest.SetPiece);
					}
				}
			
			}
			//Add this guy as many times as his frequency
			if (newRegion.SubDungeonList.Count > 0) {
				 
				// Each region appears Frequency times. For example, frequencies 2 and 3 give a
				// list of five entries, so the first region is picked with chance 2/5. Regions
				// with no set pieces are left out entirely.
				for (int i = 0; i < newRegion.Frequency; i++) {
					weightedList.Add(newRegion.GetType());
				}
			}	
		}
		// When no region has a set piece, nothing is added.
		if (weightedList.Count <= 0) {
			//If we don't have any dungeons then just return
			return;
		}
		
		int index = Random.Range(0,weightedList.Count);
		//then once the list is built, randomly pick one
		foreach(RegionBase curRegion in possibleRegions)
		{
			if(curRegion.GetType() == weightedList[index])
			{
				//pick a random setpiece and instance it
				System.Type curType = curRegion.SubDungeonList[Random.Range(0, curRegion.SubDungeonList.Count)];
				
				DungeonBuilderBase newDungeon = (DungeonBuilderBase) InstanceBuilder.Build(curType);
				
				GridPos selectedPos = new GridPos();
				// The found tile is made Passable so the stairs there can be stood on; if no tile
				// is found (x of -1), the child is dropped.
				selectedPos = myGrid.GetWallSurroundedPos();
				if(selectedPos.x > -1)
				{
					newDungeon.sourcePos = selectedPos;
					//importantly prevent gridmanager from bouncing player
					myGrid.SetGridFlags(selectedPos, GridFlags.Passable);
				}
				
				if(selectedPos.x >-1)
				{
					//then add it to our childdungeons
					ChildDungeons.Insert(0, newDungeon);					
				}
				
				return;
			}
		}
	}

	/// <summary>
	/// Weighted random pick of one region from regionPool, then one set piece from that region,
	/// which becomes a child dungeon appended to childDungeons. Matching quests are also recorded
	/// on the region's QuestList.
	/// </summary>
	protected void PickRegionDungeon()
	{
		if(regionPool.Count == 0)
		{
			return;
		}
		
		//build a list of applicable regions
		List<RegionBase> possibleRegions = new List<RegionBase>();
		List<System.Type> weightedList = new List<System.Type>();
		
		foreach(System.Type curType in regionPool)
		{
			System.Reflection.ConstructorInfo[] ctors = curType.GetConstructors();
			RegionBase newRegion = (RegionBase) ctors[0].Invoke(new object[]{});
			possibleRegions.Add(newRegion);
			
			//for each quest check and see if that quest's setpiece matches any regions we've found
			foreach(QuestBase curQuest in InfoCarrier.GetInfoCarrier().QuestData)
			{
				if(curQuest.Active && curQuest.SetPiece != null &&  curQuest.RegionType == newRegion.GetType())
				{					
					if (curQuest.Dungeon == null || curQuest.Dungeon != this.GetType()) {
						newRegion.SubDungeonList.Add(curQuest.SetPiece);
						newRegion.QuestList.Add(curQuest);
					}
				}
			
			}
			//Add this guy as many times as his frequency
			if (newRegion.SubDungeonList.Count > 0) {
				 
				for (int i = 0; i < newRegion.Frequency; i++) {
					weightedList.Add(newRegion.GetType());
				}
			}	
		}
		if (weightedList.Count <= 0) {
			//If we don't have any dungeons then just return
			return;
		}
		
		int index = Random.Range(0,weightedList.Count);
		//then once the list is built, randomly pick one
		foreach(RegionBase curRegion in possibleRegions)
		{
			if(curRegion.GetType() == weightedList[index])
			{
				//pick a random setpiece and instance it
				int setIndex = Random.Range(0, curRegion.SubDungeonList.Count);
				
				System.Type curType = curRegion.SubDungeonList[setIndex];
				DungeonBuilderBase newDungeon = (DungeonBuilderBase) InstanceBuilder.Build(curType);
				
				// The child keeps a fresh GridPos as its source. The stairs loop in BuildLevel
				// draws a random clear tile here whenever its x is -1.
				GridPos selectedPos = new GridPos();
				if(selectedPos.x > -1)
				{
					newDungeon.sourcePos = selectedPos;
				}
				
				ChildDungeons.Add(newDungeon);
				
				break;
			}
		}
	}
	
	/// <summary>
	/// Reveals the tile and its eight neighbours, skipping those that InBounds rejects, so edge and
	/// corner tiles are handled.
	/// </summary>
	protected void RevealNineByNine(GridLevel _grid, GridPos _pos) {
		for (int x = _pos.x-1; x <= _pos.x+1; x++) {
			for (int y = _pos.y-1; y <= _pos.y+1; y++) {
				if (_grid.InBounds(new GridPos(x,y))) {
					_grid.RevealGrid(x,y);
				}
			}
		}
	}
	
	/// <summary>
	/// Reveals every tile of this builder's own grid.
	/// </summary>
	protected void RevealGrid() {
		for (int x = 0; x < myGrid.xBlocks; x++) {
			for (int y = 0; y < myGrid.yBlocks; y++) {
				myGrid.RevealGrid(x,y);
			}
		}
	}

	/// <summary>
	/// Root only: one altar, one more with over 3 gods, one more with over 7, and one per
	/// Church_Conjunction preparation, capped at the god count. For example, 5 gods and one
	/// Conjunction give 1+1+1 = 3 altars.
	/// </summary>
	protected virtual void PlaceAltars() {
		if (isRoot && godTypeList.Count >= 1) {
			int altarCount = 1;

			if (godTypeList.Count > 3) {
				altarCount += 1;
			}
			if (godTypeList.Count > 7) {
				altarCount += 1;
			}
			
			foreach (BuildingSlot prep in InfoCarrier.GetInfoCarrier().Preparations) {
				if (prep.GetType() == typeof(Church_Conjunction)) {
					altarCount += 1;
				}
			}

			// The same god Chooser is passed to every altar event; AddItemEvent draws from it once
			// per event.
			AddMultipleItemEvents(Mathf.Min(altarCount, godTypeList.Count), typeof(AltarSpawnEvent), new object[]{new Chooser(godTypeList.ToArray(), false)});
		}
	}
	
	/// <summary>
	/// Moves the listed potion types out of InfoCarrier's shop item list into its potion list, then
	/// builds the root's shop events. It changes InfoCarrier's lists in place.
	/// </summary>
	public virtual void PlaceShops() {

		if (InfoCarrier.GetInfoCarrier().ShopItemTypes.Count > 0) {
			foreach (System.Type t in InfoCarrier.GetInfoCarrier().ShopItemTypes) {
				if (t == typeof(HealthPotionItem) || t == typeof(ManaPotionItem) || t == typeof(AntidotePotionItem) || t == typeof(ManaFortitudePotionItem) || t == typeof(ReflexPotionItem) || t == typeof(StrengthPotionItem) || t == typeof(CrushingPotionItem) || t == typeof(DodgePotionItem) || t == typeof(DamageToManaPotionItem)) {
					InfoCarrier.GetInfoCarrier().PotionItemTypes.Add(t);
				}
			}
		}

		//Remove potions from the shop item list
		if (InfoCarrier.GetInfoCarrier().PotionItemTypes.Count > 0) {
			// Removing after collecting keeps the first loop from changing ShopItemTypes while
			// iterating over it.
			foreach (System.Type t in InfoCarrier.GetInfoCarrier().PotionItemTypes) {
				InfoCarrier.GetInfoCarrier().ShopItemTypes.Remove(t);
			}
		}

		if(isRoot)
		{
			shopItemChooser = new Chooser();
			if(InfoCarrier.GetInfoCarrier().ShopItemTypes.Count > 0)
			{
                //exclude items we already have in storage
                foreach (InventoryItem item in GameManager.player.Inventory.GetAllItems()) {
                    // Shop types that match an item the player brought from the locker are dropped
                    // from the shop list.
                    if (item.FromLocker && InfoCarrier.GetInfoCarrier().ShopItemTypes.Contains(item.GetType()) )
                    InfoCarrier.GetInfoCarrier().ShopItemTypes.Remove(item.GetType());
                }
				System.Type[] itemTypes = InfoCarrier.GetInfoCarrier().ShopItemTypes.ToArray();
				shopItemChooser = new ProbabilityChooser(itemTypes, false);
			}
			
			// The shop count is capped at the number of distinct shop types left; zero queues no
			// shop events.
			int count = InfoCarrier.GetInfoCarrier().ShopCount;
			if(count > InfoCarrier.GetInfoCarrier().ShopItemTypes.Count)
				count = InfoCarrier.GetInfoCarrier().ShopItemTypes.Count;
			AddMultipleItemEvents(count, typeof(ShopSpawnEvent), new object[]{shopItemChooser});
			// One potion shop, plus one more per Bazaar_Apothecary preparation, plus a third for
			// each Apothecary when at least 3 potion types exist. For example, one Apothecary and
			// 4 potion types give 3 potion shops.
			if (InfoCarrier.GetInfoCarrier().ShopItemTypes.Count > 0 && InfoCarrier.GetInfoCarrier().PotionItemTypes.Count > 0) {
				AddItemEvent(typeof(PotionShopSpawnEvent), new object[]{});
				//bazaar_apothecary adds extra potion shops
				foreach (BuildingSlot prep in InfoCarrier.GetInfoCarrier().Preparations) {
					if (prep.GetType() == typeof(Bazaar_Apothecary)) {
						AddItemEvent(typeof(PotionShopSpawnEvent), new object[]{});
						if (InfoCarrier.GetInfoCarrier().PotionItemTypes.Count >= 3) {
							AddItemEvent(typeof(PotionShopSpawnEvent), new object[]{});
						}
					}
				}
			}
		}
		
	}
	
	/// <summary>
	/// Breadth-first labelling: pass n scans the whole grid for tiles labelled n and gives each
	/// unlabelled Passable tile among their eight neighbours the label n+1. Tiles still at -1 count
	/// as unvisited. The start tile is set to 0 whether or not it is passable.
	/// </summary>
	public virtual int FindGridBlockDistances(GridPos _startPos) {
		int currentNumber = 0;
		bool foundNew = true;

		myGrid.terrain[_startPos.x, _startPos.y].PlacementLevel = 0;
		
		// Pending stairs events link this grid to others, so distances can be copied across each
		// stairs pair.
		List<GameEvent> destinations = EventManager.GetUnProcessessedEventsByType(typeof(DungeonStairsSpawnEvent));
		
		while (foundNew) {
			foundNew = false;
			for (int x = 0; x < myGrid.xBlocks; x++) {
				for (int y = 0; y < myGrid.yBlocks; y++) {
					if (myGrid.terrain[x,y].PlacementLevel == currentNumber) {
						for (int nb_x = x-1; nb_x < x+2; nb_x++) {
							for (int nb_y = y-1; nb_y < y+2; nb_y++) {
								if (nb_x > -1 && nb_x < myGrid.xBlocks && nb_y > -1 && nb_y < myGrid.yBlocks) {
									// Diagonal neighbours count, so a step to a diagonal tile
									// costs the same as a straight step.
									if ((myGrid.GetGridFlags(new GridPos(nb_x, nb_y)) & GridFlags.Passable) > 0) {
										if (myGrid.terrain[nb_x, nb_y].PlacementLevel == -1) {
											myGrid.terrain[nb_x, nb_y].PlacementLevel = currentNumber+1;
											foundNew = true;
											
											foreach(GameEvent curEvent in destinations) {
												DungeonStairsSpawnEvent possDest = curEvent as DungeonStairsSpawnEvent;
												if(possDest != null)	
												{
													//If an event shares parentLevel and gridX and grid Y with myGrid.
													//This event should share the height of our new grid, because it is its destination.
													if(possDest.parentLevel == myGrid && possDest.gridX == nb_x && possDest.gridY == nb_y)
													{
														// The newly labelled tile is a stairs source here,
														// so the arrival tile in the other grid gets the
														// same distance. That tile is labelled only; it is
														// not expanded further in this pass.
														possDest.destinationGrid.terrain[possDest.destinationPosition.x, possDest.destinationPosition.y].PlacementLevel = currentNumber+1;
														break;
													}
													//If the same is true of destination, we want to mark the source tile with the same level as well
													else if(possDest.destinationGrid == myGrid && possDest.destinationPosition.x == nb_x && possDest.destinationPosition.y == nb_y)
													{
														// The reverse case: this grid holds the arrival end,
														// so the source tile in the parent grid is labelled.
														possDest.parentLevel.terrain[possDest.gridX, possDest.gridY].PlacementLevel = currentNumber+1;
														break;
													}
													
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			currentNumber++;
		}
		// The final pass finds nothing new but still increments, so the result is the farthest
		// label plus one. For example, a grid whose farthest tile is 7 steps away returns 8, and a
		// single isolated start returns 1.
		return currentNumber;
	}
	
	
	/// <summary>
	/// Uses the generator's start when its x is not -1. Otherwise it draws a random clear tile with
	/// argument 2 and sets every in-bounds tile of the 3 by 3 block around it to Passable.
	/// </summary>
	private GridPos PlacePlayer(GridPos _playerPos) {
		GridPos templatePos = _playerPos;
		if (templatePos.x == -1) {
			templatePos = myGrid.GetRandomClearGridPos(2);

			for (int x = templatePos.x-1; x <= templatePos.x+1; x++) {
				for (int y = templatePos.y-1; y <= templatePos.y+1; y++) {
					if (x >= 0 && x < myGrid.xBlocks && y >= 0 && y < myGrid.yBlocks) {
						GridPos newPos = new GridPos(x,y);
						myGrid.SetGridFlags(newPos, GridFlags.Passable);
					}
				}
			}
		}

		// Queues the player's move and, when InfoCarrier has a positive gold allowance, a gold
		// grant. The start tile is then flagged Occupied, keeping its other flags.
		EventManager.AddEvent(new MoveEvent(templatePos.x, templatePos.y));
        if (InfoCarrier.GetInfoCarrier().GoldAllowance > 0)
        {
            EventManager.AddEvent(new EarnGoldEvent(GameManager.player, InfoCarrier.GetInfoCarrier().GoldAllowance));
        }

		myGrid.SetGridFlags(templatePos, myGrid.GetGridFlags(templatePos) | GridFlags.Occupied);

		return templatePos;
	}
	
	/// <summary>
	/// Spawns ordinary enemies for tiers 1 to bossLevel-1, each on a random clear tile inside a
	/// distance band. Every boss type then gets one spawn at level bossLevel. Nothing spawns when
	/// enemyTypeList is empty.
	/// </summary>
	public virtual void PlaceEnemies(float _placeWeight, float _upperBound) {
		
		if (enemyTypeList.Count > 0) {
			int tempInd;
			GridPos tempPos;
			for (int i = 1; i < bossLevel; i++) {

                // Calculates the lower bound for spawning - the highest spawnLevel for this x value
                int minimumSpawnLevel = Mathf.FloorToInt((_placeWeight * ((float) maxDistance / (float) bossLevel) * i) - (_placeWeight * ((float) maxDistance / (float) bossLevel)));
                // With placeWeight 0.5, maxDistance 40 and bossLevel 10, the floored value is
                // 2i-2, so tier i needs level 2i-1 or more; tier 3 needs 5.
                minimumSpawnLevel += 1;

				// i/3 is integer division before the cast: tiers 1 to 2 get 5 (tier 1 then gets 5
				// more, making 10), tiers 3 to 5 get 4, tiers 6 to 8 get 3, and tier 9 gets 2,
				// totalling 38 with bossLevel 10.
				int maxCreatures = 5 - Mathf.FloorToInt((float) (i / 3));
				float upperBound = _upperBound;
				if (i == 1) {
					maxCreatures += 5;
				}
				
				for (int j = 0; j < maxCreatures; j++) {
					tempInd = Random.Range(0, enemyTypeList.Count	);
					tempPos = myGrid.GetRandomClearGridPos();
					
					// Level 1 ignores the lower bound and can spawn anywhere up to the upper
					// bound. The upper limit is minimumSpawnLevel + maxDistance * upperBound, for
					// example 5 + 40 * 1.0 = 45. This loop only ends once a clear tile exists
					// inside the band.
					while ((myGrid.terrain[tempPos.x, tempPos.y].PlacementLevel < minimumSpawnLevel  && i > 1)  || myGrid.terrain[tempPos.x, tempPos.y].PlacementLevel > minimumSpawnLevel + maxDistance*upperBound) {
						tempPos = myGrid.GetRandomClearGridPos();
					}
					
					//Prefer narrow passages and corners for the lower levels
					if (i <= 5) {
						// Tiers 1 to 5 make up to 50 further tries for an in-band tile that lies
						// between two non-clear tiles on one axis while the other axis is
						// passable, or that sits in a corner. When no try succeeds, the first
						// in-band tile is kept.
						for(int k = 0; k < 50; k++) {
							GridPos tempPos2 = myGrid.GetRandomClearGridPos();
							while ((myGrid.terrain[tempPos2.x, tempPos2.y].PlacementLevel < minimumSpawnLevel  && i > 1)  || myGrid.terrain[tempPos2.x, tempPos2.y].PlacementLevel > minimumSpawnLevel + maxDistance*upperBound) {
								tempPos2 = myGrid.GetRandomClearGridPos();
							}
							
							bool good = false;
							bool next = true;
							
							//find platform
							if (!myGrid.IsClear(tempPos2.x-1,tempPos2.y) && !myGrid.IsClear(tempPos2.x+1,tempPos2.y)  
				                                    && myGrid.IsPassable (tempPos2.x, tempPos2.y-1) && myGrid.IsPassable (tempPos2.x, tempPos2.y+1)
					                        || !myGrid.IsClear(tempPos2.x,tempPos2.y-1) && !myGrid.IsClear(tempPos2.x,tempPos2.y+1)
					                                    && myGrid.IsPassable (tempPos2.x+1, tempPos2.y) && myGrid.IsPassable (tempPos2.x-1, tempPos2.y) 
				                   ) {
								good = true;
							}
							
							//find corner
							if (	!myGrid.IsClear(tempPos2.x-1, tempPos2.y) && !myGrid.IsClear(tempPos2.x, tempPos2.y-1) && myGrid.IsClear(tempPos2.x-1, tempPos2.y-1) || 
				    					!myGrid.IsClear(tempPos2.x+1, tempPos2.y) && !myGrid.IsClear(tempPos2.x, tempPos2.y-1) && myGrid.IsClear(tempPos2.x+1, tempPos2.y-1) ||
					    				!myGrid.IsClear(tempPos2.x+1, tempPos2.y) && !myGrid.IsClear(tempPos2.x, tempPos2.y+1) && myGrid.IsClear(tempPos2.x+1, tempPos2.y+1) ||
						    			!myGrid.IsClear(tempPos2.x-1, tempPos2.y) && !myGrid.IsClear(tempPos2.x, tempPos2.y+1) && myGrid.IsClear(tempPos2.x-1, tempPos2.y+1)
						                ) {
								good = true;
							}
							
							//find end
							if (good) {
								// A candidate is rejected when one straight neighbour is passable
								// but not clear while the two tiles beside that direction are
								// neither clear nor passable.
								for (int wx = -1; wx < 2; wx++) {
									for (int wy = -1; wy < 2; wy++) {
										if (wx == 0 || wy == 0) {
											if (!myGrid.IsClear(tempPos2.x+wx,tempPos2.y+wy) && myGrid.IsPassable(tempPos2.x+wx,tempPos2.y+wy)
											    && !myGrid.IsClear(tempPos2.x+wy,tempPos2.y+wx) && !myGrid.IsPassable(tempPos2.x+wy,tempPos2.y+wx)
											    && !myGrid.IsClear(tempPos2.x-wy,tempPos2.y-wx) && !myGrid.IsPassable(tempPos2.x-wy,tempPos2.y-wx)) {
												next = false;
												good = false;
											}
										}
									}
								}
							}
							
							// The first accepted candidate replaces the spawn tile and ends the 50
							// tries.
							if (good) {
								tempPos = tempPos2;
								if (next) {
									break;
								}
							}
						}
					}
					
					// Adds the Occupied flag while keeping the tile's other flags; no drop item is
					// attached to ordinary enemies.
					myGrid.SetGridFlags(tempPos, myGrid.GetGridFlags(tempPos) | GridFlags.Occupied);
					InventoryItem itemToDrop = null;
					EventManager.AddEvent(new EnemySpawnEvent(enemyTypeList[tempInd], i, myGrid, tempPos, itemToDrop));
				}
			}
			
			foreach(System.Type curType in bossTypeList)
			{
				//ignore enemyLowerBound, because placeWeight should be much lower
				int minimumSpawnLevel = Mathf.FloorToInt((_placeWeight * ((float) maxDistance / (float) bossLevel) * (bossLevel-3)) - (_placeWeight * ((float) maxDistance / (float) bossLevel)));
				minimumSpawnLevel += 1;
				GridPos tempPos3 = myGrid.GetRandomClearGridPos();
				while ((myGrid.terrain[tempPos3.x, tempPos3.y].PlacementLevel < minimumSpawnLevel) || myGrid.terrain[tempPos3.x, tempPos3.y].PlacementLevel > minimumSpawnLevel + maxDistance*_upperBound) {
					tempPos3 = myGrid.GetRandomClearGridPos();
				}
				
				myGrid.SetOccupied(tempPos3);
				EventManager.AddEvent(new EnemySpawnEvent(curType, bossLevel, myGrid, tempPos3, null));
				
			}

		}
	}
	
	//Just a shortcut version
	public void AddItemEvent(System.Type _event, params object[] _args) {
		// Uses a default GridPos, so FinalisePickups places the pickup on a random clear tile.
		AddItemEvent(_event, _args, new GridPos());
	}

	//One argument and a location
	public void AddItemEvent(System.Type _event, object _arg, GridPos _gridPos) {
		// Wraps a single constructor argument in an array.
		AddItemEvent(_event, new object[]{_arg}, _gridPos);
	}
	
	//Method added so Quest Pickup placement must have a location to spawn at
	public void AddItemEvent(System.Type _event, object[] _args, GridPos _gridPos) {
		// A null argument array, as PopulatePickups passes through AddMultipleItemEvents, becomes
		// empty.
		if (_args == null) {
			_args = new object[0];
		}
		// Every pickup event is constructed with a GridLevel and a GridPos first. The GridLevel is
		// left null here and is later set as parentLevel in FinalisePickups.
		object[] newArgs = new object[_args.Length+2];
		newArgs[0] = null;				//GridLevel is filled in when the event is executed
		newArgs[1] = _gridPos;
		for (int i = 0; i < _args.Length; i++) {
			newArgs[i+2] = _args[i];
		}
		
		System.Type[] newTypes = new System.Type[newArgs.Length];
		newTypes[0] = typeof(GridLevel);
		newTypes[1] = typeof(GridPos);
		bool goodEvent = true;
		// Chooser and ProbabilityChooser arguments are swapped for one drawn choice, and the
		// constructor is looked up by the runtime types that result. For example, GoldSpawnEvent
		// with a size chooser that draws 2 looks up a constructor (GridLevel, GridPos, Int32).
		for (int i = 2; i < newArgs.Length; i++) {
			//Chooser handling
			if (newArgs[i].GetType() == typeof(Chooser)) {
				if ( ( (Chooser) newArgs[i]).Count <= 0) {
                    goodEvent = false;
				}
				newArgs[i] = ( (Chooser) newArgs[i]).MakeChoice();
			}
			// Types are compared exactly, so a ProbabilityChooser is handled here and not by the
			// Chooser branch above.
			if(newArgs[i].GetType() == typeof(ProbabilityChooser)) {
				if ( ( (ProbabilityChooser) newArgs[i]).Count <= 0) {
					goodEvent = false;
				}
				newArgs[i] = ( (ProbabilityChooser) newArgs[i]).MakeChoice();
			}
			
			//Object handling
			if (goodEvent) {
				newTypes[i] = newArgs[i].GetType();
			}
		}
		
		// An empty chooser skips the event without error. Otherwise a constructor matching the
		// types must exist, or the Invoke on a null ConstructorInfo throws.
		if (goodEvent) {
			System.Reflection.ConstructorInfo eventConstructor = _event.GetConstructor(newTypes);
			SpawnPickupEventBase newEvent = (SpawnPickupEventBase) eventConstructor.Invoke(newArgs);
			itemList.Add(newEvent);
		}
	}
	
	/// <summary>
	/// Reuses the same argument array for every event, so chooser arguments are drawn again for
	/// each event while other arguments are shared.
	/// </summary>
	public void AddMultipleItemEvents(int _count, System.Type _event, params object[] _args)
	{
		if (_count <= 0) {return;}
		for (int i = 0; i < _count; i ++) {
			AddItemEvent(_event, _args, new GridPos());
		}
	}
	
	/// <summary>
	/// Removes every event of exactly this type, walking backwards so removals do not shift indices
	/// still to be visited.
	/// </summary>
	public void RemoveItemEventType(System.Type _event) {
		for (int i = itemList.Count-1; i >= 0; i--) {
			if (itemList[i].GetType() == _event) {
				itemList.RemoveAt(i);
			}
		}
	}
	
	/// <summary>
	/// Removes only the most recently added event of exactly this type.
	/// </summary>
	public void RemoveItemEvent(System.Type _event) {
		for (int i = itemList.Count-1; i >= 0; i--) {
			if (itemList[i].GetType() == _event) {
				itemList.RemoveAt(i);
				break;
			}
		}
	}
	
	/// <summary>
	/// A Chooser with a single choice, so every draw yields _obj.
	/// </summary>
	public Chooser MakeTypeChooser(System.Type _obj) {
		return new Chooser(new System.Type[] {_obj}, true);
	}
	
	/// <summary>
	/// Clears itemList first, dropping any events added before, then queues 3 attack, 3 health, 3
	/// mana, 10 gold of size 1 to 3, and 3 each of health and mana potions.
	/// </summary>
	public virtual void PopulatePickups() {
		itemList.Clear();
		AddMultipleItemEvents(3, typeof(AttackSpawnEvent), null);
		AddMultipleItemEvents(3, typeof(HealthSpawnEvent), null);
		AddMultipleItemEvents(3, typeof(ManaSpawnEvent), null);
		Chooser sizeChooser = new Chooser(new object[]{1, 2, 3},  true);

		AddMultipleItemEvents(10, typeof(GoldSpawnEvent), new object[]{sizeChooser});
		AddMultipleItemEvents(3, typeof(ItemSpawnEvent), new object[]{MakeTypeChooser(typeof(HealthPotionItem))});
		AddMultipleItemEvents(3, typeof(ItemSpawnEvent), new object[]{MakeTypeChooser(typeof(ManaPotionItem))});


		if (isRoot) {
			// Each Remove drops one instance, so calling it twice removes up to two copies of the
			// glyph tied to the player's class.
			SetGlyphs();
			if (GameManager.player.Class.GetType() == typeof(ClassWizard)) {
				glyphPool.Remove(typeof(FireballGlyph));
				glyphPool.Remove(typeof(FireballGlyph));
			}
			if (GameManager.player.Class.GetType() == typeof(ClassWarlord)) {
				glyphPool.Remove(typeof(DeathProtectionGlyph));
				glyphPool.Remove(typeof(DeathProtectionGlyph));
			}
			if (GameManager.player.Class.GetType() == typeof(ClassAssassin)) {
				glyphPool.Remove(typeof(PoisonGlyph));
				glyphPool.Remove(typeof(PoisonGlyph));
			}
			if (GameManager.player.Class.GetType() == typeof(ClassPaladin)) {
				glyphPool.Remove(typeof(HealGlyph));
				glyphPool.Remove(typeof(HealGlyph));
			}
			if (GameManager.player.Class.GetType() == typeof(ClassBloodmage)) {
				glyphPool.Remove(typeof(BloodPowerGlyph));
				glyphPool.Remove(typeof(BloodPowerGlyph));
			}
			if (GameManager.player.Class.GetType() == typeof(ClassTransmuter) || GameManager.player.Class.GetType() == typeof(ClassGorgon)) {
				glyphPool.Remove(typeof(RevealGlyph));
				glyphPool.Remove(typeof(RevealGlyph));
			}

			if (glyphPool.Count > 0 )
			{
				glyphWeighting = true;
			}
		}

		// When a Fireball glyph is possible, one is placed for certain and one Fireball instance
		// is taken out of the chooser. For example, glyphNumber 5 gives one Fireball plus 4 drawn
		// glyphs.
		if (glyphNumber > 0) {
			glyphChooser = new Chooser(glyphPool.ToArray(), glyphPriority, false);
			if (glyphChooser.ChoiceExists(typeof(FireballGlyph))) {
				AddMultipleItemEvents(1, typeof(ItemSpawnEvent), new object[]{MakeTypeChooser(typeof(FireballGlyph))});
				glyphChooser.RemoveChoiceInstance(typeof(FireballGlyph));
				AddMultipleItemEvents(glyphNumber-1, typeof(ItemSpawnEvent), new object[]{glyphChooser});
			}
			else {
				AddMultipleItemEvents(glyphNumber, typeof(ItemSpawnEvent), new object[] { glyphChooser });
			}
		}
	}
	
	
	/// <summary>
	/// Attaches each pickup to this grid and gives every unplaced one (gridX of -1) a random clear
	/// tile marked Occupied, so later pickups avoid it.
	/// </summary>
	protected virtual void FinalisePickups() {
		foreach (SpawnPickupEventBase prePickup in itemList) {
			prePickup.parentLevel = MyGrid;
			if (prePickup.gridX == -1) {
				GridPos tempPos = MyGrid.GetRandomClearGridPos();
				MyGrid.SetOccupied(tempPos);
				prePickup.gridX = tempPos.x;
				prePickup.gridY = tempPos.y;
			}
		}
		
		// The exit staircase goes on the player's start tile.
		if (isRoot) {	// Only root has an exit staircase
			itemList.Add(new DungeonExitSpawnEvent(MyGrid, playerPos));
		}

		// Queued at the end so the Occupied flags set during building are cleared only after the
		// other queued events.
		EventManager.AddEventAtEndOfQueue(new OccupyFlagRemovalEvent(myGrid));
	}
	
	/// <summary>
	/// FinalisePickups must run first so each event has a grid and a tile before it is queued.
	/// </summary>
	public void PlacePickups() {
		FinalisePickups();
		
		foreach (SpawnPickupEventBase curPickup in itemList) {
			EventManager.AddEvent(curPickup);
		}
		
		// The handler is changed only when the root disables trophy drops; the default true is
		// left alone.
		if (isRoot && !trophyDrops) {
			((EnemySpawnHandler) EventManager.GetHandlerByType(typeof(EnemySpawnHandler))).trophyDrops = trophyDrops;
		}
		
		// Auras are generated after every pickup event has been queued.
		EventManager.AddEvent(new GenerateAurasEvent(MyGrid));
	}
	
	/// <summary>
	/// Applies the tileset's visuals to this builder's grid.
	/// </summary>
	public void VisualiseGrid(Tileset _dungeonTileset) {
		_dungeonTileset.ApplyTo(myGrid);
	}
}
