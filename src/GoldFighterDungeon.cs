/*
 * Builds a fixed-layout fighter level. Build runs the base build, clears the enemy types,
 * generates the level and sets visibility, then registers a GoldFighterHandler and gives the
 * player platemail. PopulatePickups places four set items at the corners of a 12 by 12 area, while
 * the enemy, shop and altar steps do nothing.
 */
using UnityEngine;

/// <summary>
/// Gold fighter dungeon.  There are no enemies, altars or shops.  The grid is partially concealed except for its middle,
/// and four items are placed in the corners.
/// </summary>
public class GoldFighterDungeon : DungeonBuilderBase
{
    public GoldFighterDungeon() : base()
    {
        enemyToughness = 0.9f;
        bossTypeList.Add(typeof(MeatManBoss));
        bossTypeList.Add(typeof(GolemBoss));
        trophyDrops = false;        
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

        enemyTypeList.Clear();
        BuildLevel(_gridManager, new GoldFighterGenerator(), new DungeonPainTileset(), _isRoot);

        // Everything is revealed first, then the 12 by 12 block is partially concealed, then the
        // passable cells of its inner 2..9 square are fully revealed. For example, a passable
        // (5,5) ends revealed, (1,5) stays partially concealed, a wall at (5,5) stays partially
        // concealed, and cells outside the block stay revealed.
        RevealGrid();
        for (int i = 0; i < 12; i++)
        {
            for (int j = 0; j < 12; j++)
            {
                myGrid.PartiallyConcealGrid(i, j);
            }
        }

        for (int i = 2; i < 10; i++)
        {
            for (int j = 2; j < 10; j++)
            {
                if (myGrid.IsPassable(i, j))
                {
                    myGrid.RevealGrid(i, j);
                }
            }
        }

        EventManager.AddHandler(new GoldFighterHandler(myGrid));

        InventoryItem invItem = new PlatemailItem();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), invItem));
    }

    protected override void PlaceAltars()
    {
        //no gods allowed!
    }

    public override void PlaceShops()
    {
        //no shops allowed!
    }

    public override void PopulatePickups()
    {
        AddItemEvent(typeof(ItemSpawnEvent), new object[] { MakeTypeChooser(typeof(WhistleItem)) }, new GridPos(0, 0));
        AddItemEvent(typeof(ItemSpawnEvent), new object[] { MakeTypeChooser(typeof(BearMaceItem)) }, new GridPos(11, 11));
        AddItemEvent(typeof(ItemSpawnEvent), new object[] { MakeTypeChooser(typeof(SwordItem)) }, new GridPos(11, 0));
        AddItemEvent(typeof(ItemSpawnEvent), new object[] { MakeTypeChooser(typeof(CrackedYendorAmuletItem)) }, new GridPos(0, 11));
    }

    public override void PlaceEnemies(float _placeWeight, float _upperBound)
    {
    }
}
