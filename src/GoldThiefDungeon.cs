/*
 * Builds a gold-tier thief level on the standard generator with three thief enemy types, a boss at
 * bossLevel 10 and a GoldThiefHandler, and gives the player a thief journal and a balanced sword.
 * PlaceEnemies scatters nine ThiefTreasure spawns, each carrying one glyph or item, before the
 * normal enemy placement. PopulatePickups sets the amount of every GoldSpawnEvent to 2,
 * glyphNumber is set to 0, and the altar and shop steps do nothing.
 */
using UnityEngine;

/// <summary>
/// Gold thief dungeon.  Treasure chests holding glyphs and items are spread over the level; there are no altars or shops.
/// </summary>
public class GoldThiefDungeon : DungeonBuilderBase
{
    public GoldThiefDungeon() : base()
    {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.6f;
        enemyToughness = 1.2f;
        bossLevel = 10;
        bossTypeList.Add(typeof(GoldThiefBoss));
        
    }
    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

        enemyTypeList.Clear();
        enemyTypeList.Add(typeof(GoldThiefArmour));
        enemyTypeList.Add(typeof(GoldThiefBandit));
        enemyTypeList.Add(typeof(GoldThiefWarlock));

        // The enemy list is replaced before BuildLevel, so the three thief types are the ones in
        // place when the level is built.
        BuildLevel(_gridManager, new StandardGenerator(20, 20, 2, 2, false), new DungeonDampTileset(), _isRoot);

        // Both items are handed over through queued InventoryAddItemEvents rather than added to
        // the inventory directly.
        InventoryItem invItem = new ThiefJournalItem_03();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), invItem));

        invItem = new BalancedSwordItem();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), invItem));

        EventManager.AddHandler(new GoldThiefHandler());
    }

    protected override void PlaceAltars()
    {
        // no Altars allowed!
    }

    public override void PlaceShops()
    {
        // no Shops allowed!
    }

    public override void SetGlyphs()
    {
        base.SetGlyphs();
        // Set after base.SetGlyphs so it overrides whatever count the base chose.
        glyphNumber = 0;
    }

    public override void PopulatePickups()
    {
        base.PopulatePickups();
        // Raise the amount of every gold pickup
        foreach (SpawnPickupEventBase _event in itemList)
        {
            // This is an exact type check, so subclasses of GoldSpawnEvent are left alone.
            // Matching events get 2 whatever amount the base gave them.
            if (_event.GetType() == typeof(GoldSpawnEvent))
            {
                ((GoldSpawnEvent)_event).amount = 2;
            }
        }
    }

    public override void PlaceEnemies(float _placeWeight, float _upperBound)
    {
        // Each chest position is marked as occupied so no other pickup is placed there.
        GridPos pos = myGrid.GetRandomClearGridPos();
        myGrid.SetGridFlags(pos, myGrid.GetGridFlags(pos) | GridFlags.Occupied);
        // The chests get 1 to 9 as their second argument, in order, and each carries its own new
        // glyph or item instance. Potions appear twice: mana fortitude in chests 2 and 6, antidote
        // in 4 and 8.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 1, myGrid, pos, new FirstStrikeGlyph()));

        pos = myGrid.GetRandomClearGridPos();
        myGrid.SetGridFlags(pos, myGrid.GetGridFlags(pos) | GridFlags.Occupied);
        EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 2, myGrid, pos, new ManaFortitudePotionItem()));

        pos = myGrid.GetRandomClearGridPos();
        myGrid.SetGridFlags(pos, myGrid.GetGridFlags(pos) | GridFlags.Occupied);
        EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 3, myGrid, pos, new PetrifyGlyph()));

        pos = myGrid.GetRandomClearGridPos();
        myGrid.SetGridFlags(pos, myGrid.GetGridFlags(pos) | GridFlags.Occupied);
        EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 4, myGrid, pos, new AntidotePotionItem()));

        pos = myGrid.GetRandomClearGridPos();
        myGrid.SetGridFlags(pos, myGrid.GetGridFlags(pos) | GridFlags.Occupied);
        EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 5, myGrid, pos, new WallBlastGlyph()));

        pos = myGrid.GetRandomClearGridPos();
        myGrid.SetGridFlags(pos, myGrid.GetGridFlags(pos) | GridFlags.Occupied);
        EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 6, myGrid, pos, new ManaFortitudePotionItem()));

        pos = myGrid.GetRandomClearGridPos();
        myGrid.SetGridFlags(pos, myGrid.GetGridFlags(pos) | GridFlags.Occupied);
        EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 7, myGrid, pos, new HealthPendantItem()));

        pos = myGrid.GetRandomClearGridPos();
        myGrid.SetGridFlags(pos, myGrid.GetGridFlags(pos) | GridFlags.Occupied);
        EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 8, myGrid, pos, new AntidotePotionItem()));

        pos = myGrid.GetRandomClearGridPos();
        myGrid.SetGridFlags(pos, myGrid.GetGridFlags(pos) | GridFlags.Occupied);
        EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 9, myGrid, pos, new FireballGlyph()));

        // The chests are queued before the normal enemy placement, so their cells are already
        // flagged Occupied when it runs.
        base.PlaceEnemies(_placeWeight, _upperBound);
    }
}
