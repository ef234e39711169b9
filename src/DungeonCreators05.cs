/*
 * Builds the tower dungeons as trees of DungeonBuilderBase floors. Each constructor sets the enemy
 * bounds and toughness and adds any child floors to childDungeons. Build chooses a layout
 * generator and tileset and hands them to BuildLevel, and FinalisePickups queues enemy, altar and
 * item spawn events before ending with the base call. The chains differ in how floors are chosen:
 * a recursive chain consumed from an ID list, a fixed nine-floor chain, or a hub whose nine
 * sibling floors get random layout and boss pairings. Two standalone dungeons refill the base
 * enemy pool after the base Build runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

#region DungeonCreators



/// <summary>
/// Tower floor whose layout, god and enemy type all come from one ID in 0..9, linking to the next
/// floor by recursion in its constructor.
/// </summary>
public class TowerGenericDungeon : DungeonBuilderBase
{
    /// <summary>
    /// Layout ID taken from the front of the list; Build maps it to a generator, tileset, enemy
    /// type and god.
    /// </summary>
    private int levelID;
    /// <summary>
    /// enemyType and levelGod are only assigned in Build, so FinalisePickups relies on Build having
    /// run first with a known levelID.
    /// </summary>
    private Type enemyType;
    private int enemyLevel;
    private GodBase levelGod;

    /// <summary>
    /// _levelList must hold at least one entry, because index 0 is read without a check.
    /// </summary>
    public TowerGenericDungeon(List<int> _levelList, int _levelNum)
    {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.3f;
        // Toughness rises by 0.1 per floor: _levelNum 0 gives 1.1, _levelNum 3 gives 1.4, within
        // float rounding.
        enemyToughness = 1.1f + (_levelNum * .1f);
        levelID = _levelList[0];

        // Removing the entry mutates the caller's list, and that same list is passed on to the
        // child, so each nested constructor takes the next ID in turn.
        _levelList.RemoveAt(0);

        // Floor 0 gets level 8, floor 1 gets level 9, and every deeper floor keeps 10.
        enemyLevel = 10;
        if (_levelNum == 0)
        {
            enemyLevel = 8;
        }
        if (_levelNum == 1)
        {
            enemyLevel = 9;
        }

        // Recursion ends when the list is empty. For [3, 0, 7] from _levelNum 0, this floor uses
        // layout 3 at level 8, its child layout 0 at level 9, and the grandchild layout 7 at level
        // 10, followed by a final floor.
        if (_levelList.Count > 0)
        {
            childDungeons.Add(new TowerGenericDungeon(_levelList, _levelNum + 1));
        }
        else
        {
            // The vicious final floor follows only when the last regular floor has _levelNum 6 or
            // more. Starting from 0, that means at least seven IDs in the list.
            if (_levelNum > 5)
            {
                childDungeons.Add(new Tower_Final_Vicious());
            }
            else
            {
                childDungeons.Add(new Tower_Final());
            }
        }
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        // A levelID outside 0..9 matches no case, so no level is built and enemyType and levelGod
        // stay unset.
        switch (levelID)
        {
            case 0:
                enemyType = typeof(SlimeBlob);
                levelGod = new GodTaurog();
                BuildLevel(_gridManager, new StandardGenerator(7, 7, 2, 2, true), new SwampRuinTileset(), _isRoot);
                break;
            case 1:
                enemyType = typeof(Vampire);
                levelGod = new GodDracul();
                BuildLevel(_gridManager, new StandardGenerator(7, 7, 1, 1, false), new NecroTileset(), _isRoot);
                break;
            case 2:
                enemyType = typeof(Shade);
                levelGod = new GodGlowingGuardian();
                BuildLevel(_gridManager, new OpenAreaGenerator(5, 7, 7, 1, 3, true), new NecroTileset(), _isRoot);
                break;
            case 3:
                enemyType = typeof(MinerGoblin);
                levelGod = new GodBinlor();
                BuildLevel(_gridManager, new IslandGenerator(11, 11, 1f, 3f, true, false, 0, true), new DeepCaveTileset(), _isRoot);
                break;
            case 4:
                enemyType = typeof(DesertTroll);
                levelGod = new GodTikkiTooki();
                BuildLevel(_gridManager, new StandardGenerator(7, 7, 1, 3, false), new DesertTileset(), _isRoot);
                break;
            case 5:
                enemyType = typeof(Serpent);
                levelGod = new GodEarthmother();
                BuildLevel(_gridManager, new StandardGenerator(6, 6, 1, 3, true), new SwampTileset(), _isRoot);
                break;
            case 6:
                enemyType = typeof(Bandit);
                levelGod = new GodTikkiTooki();
                BuildLevel(_gridManager, new IslandGenerator(7, 7, 1f, 3f, true, false, 0, false), new IceCaveTileset(), _isRoot);
                break;
            case 7:
                enemyType = typeof(IllusionNaga);
                levelGod = new GodJehoraJeheyu();
                BuildLevel(_gridManager, new SymmetryGenerator(8, 8, 1, 1, false, false), new DarkForestTileset(), _isRoot);
                break;
            case 8:
                enemyType = typeof(Druid);
                levelGod = new GodMysteraAnnur();
                BuildLevel(_gridManager, new OpenAreaGenerator(5, 7, 7, 1, 3, false), new ForestTileset(), _isRoot);
                break;
            case 9:
                enemyType = typeof(EasyBerserkerGoat);
                levelGod = new GodTaurog();
                BuildLevel(_gridManager, new SwampGenerator02(5, 9, 9, 1, 5, true), new DungeonPainTileset(), _isRoot);
                break;
        }
    }

    /// <summary>
    /// Every layout gets five enemy spawns: four of enemyType, plus a fifth that layouts 6 and 8
    /// swap for their own special enemy.
    /// </summary>
    protected override void FinalisePickups()
    {
        // The altar for this floor's god appears only when the god's runtime type is in the
        // InfoCarrier's GodTypes collection.
        if (InfoCarrier.GetInfoCarrier().GodTypes.Contains(levelGod.GetType()))
        {
            AddItemEvent(typeof(AltarSpawnEvent), new object[] { levelGod }, new GridPos());
        }

        EventManager.AddEvent(new EnemySpawnEvent(enemyType, enemyLevel, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(enemyType, enemyLevel, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(enemyType, enemyLevel, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(enemyType, enemyLevel, myGrid, new GridPos(), null));
        // Layouts 6 and 8 skip the fifth regular enemy; the two blocks below add a replacement for
        // exactly those IDs.
        if (levelID != 8 && levelID != 6)
        {
            EventManager.AddEvent(new EnemySpawnEvent(enemyType, enemyLevel, myGrid, new GridPos(), null));
        }

        if (levelID == 6)
        {
            EventManager.AddEvent(new EnemySpawnEvent(typeof(SubDungeonBandit01), enemyLevel, myGrid, new GridPos(), null));
        }

        if (levelID == 8)
        {
            EventManager.AddEvent(new EnemySpawnEvent(typeof(BridgeTroll), enemyLevel, myGrid, new GridPos(), null));
        }

        // Only layout 7 also spawns an IllusionOrbItem, which is given at GridPos(-1, -1) rather
        // than the default GridPos().
        if (levelID == 7)
        {
            AddItemEvent(typeof(ItemSpawnEvent), new object[] { MakeTypeChooser(typeof(IllusionOrbItem)) }, new GridPos(-1, -1));
        }
        // The base call comes after this floor's events have been queued.
        base.FinalisePickups();
    }
}


/// <summary>
/// Tower floor whose layout and boss are chosen independently, so one floor can pair any of the
/// nine layouts with any of the nine bosses.
/// </summary>
public class TowerRevisedDungeon : DungeonBuilderBase
{
    private int levelID;
    /// <summary>
    /// Selects the boss enemy type and the item type that spawns alongside it. Both are set in
    /// Build's second switch.
    /// </summary>
    private int bossID;
    private Type enemyType;
    private Type itemType;
    private int enemyLevel;
    private GodBase levelGod;

    /// <summary>
    /// _levelID is a single layout ID. Both it and _bossType are expected to be
    /// in 0..8, since Build only sets values for those cases. Toughness and enemy level scale with
    /// _levelNum the same way as in TowerGenericDungeon.
    /// </summary>
    public TowerRevisedDungeon(int _levelID, int _bossType, int _levelNum)
    {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.3f;
        enemyToughness = 1.1f + (_levelNum * .1f);
        levelID = _levelID;
        bossID = _bossType;

        enemyLevel = 10;
        if (_levelNum == 0)
        {
            enemyLevel = 8;
        }
        if (_levelNum == 1)
        {
            enemyLevel = 9;
        }
    }

    /// <summary>
    /// The two switches are independent: the first builds the level from levelID, and the second
    /// only records the boss and item types for FinalisePickups.
    /// </summary>
    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        switch (levelID)
        {
            case 0:
                levelGod = new GodTaurog();
                BuildLevel(_gridManager, new StandardGenerator(7, 7, 2, 2, true), new DeepCaveTileset(), _isRoot);
                break;
            case 1:
                levelGod = new GodDracul();
                BuildLevel(_gridManager, new StandardGenerator(7, 7, 1, 1, false), new NecroTileset(), _isRoot);
                break;
            case 2:
                levelGod = new GodGlowingGuardian();
                BuildLevel(_gridManager, new OpenAreaGenerator(5, 7, 7, 1, 3, true), new IceCaveTileset(), _isRoot);
                break;
            case 3:
                levelGod = new GodBinlor();
                BuildLevel(_gridManager, new IslandGenerator(11, 11, 1f, 3f, true, false, 0, true), new CaveTileset(), _isRoot);
                break;
            case 4:
                levelGod = new GodTikkiTooki();
                BuildLevel(_gridManager, new StandardGenerator(7, 7, 1, 3, false), new SwampRuinTileset(), _isRoot);
                break;
            case 5:
                levelGod = new GodEarthmother();
                BuildLevel(_gridManager, new StandardGenerator(6, 6, 1, 3, true), new SwampTileset(), _isRoot);
                break;
            case 6:
                levelGod = new GodJehoraJeheyu();
                BuildLevel(_gridManager, new IslandGenerator(7, 7, 1f, 3f, true, false, 0, false), new DesertTileset(), _isRoot);
                break;
            case 7:
                levelGod = new GodPactmaker();
                BuildLevel(_gridManager, new SymmetryGenerator(8, 8, 1, 1, false, false), new DarkForestTileset(), _isRoot);
                break;
            case 8:
                levelGod = new GodMysteraAnnur();
                BuildLevel(_gridManager, new OpenAreaGenerator(5, 7, 7, 1, 3, false), new EgyptTileset(), _isRoot);
                break;
        }

        // bossID values outside 0..8 leave enemyType and itemType unset.
        switch (bossID)
        {
            case 0:
                enemyType = typeof(GoldRogueArmour);
                itemType = typeof(AngerScrollItem);
                break;

            case 1:
                enemyType = typeof(SorcererBlade);
                itemType = typeof(CursedSwordItem);
                break;

            case 2:
                enemyType = typeof(CubeBlob);
                itemType = typeof(MeatItem);
                break;

            case 3:
                enemyType = typeof(Yang);
                itemType = typeof(YangSwordItem);
                break;

            case 4:
                enemyType = typeof(DragonSpawnElite);
                itemType = typeof(CompressionSealItem);
                break;

            case 5:
                enemyType = typeof(IllusionNaga);
                itemType = typeof(CurseScrollItem);
                break;

            case 6:
                enemyType = typeof(MinerGoblin);
                itemType = typeof(WallCrunchItem);
                break;

            case 7:
                enemyType = typeof(BridgeTroll);
                itemType = typeof(SensationStoneItem);
                break;

            case 8:
                enemyType = typeof(ViperSerpent);
                itemType = typeof(CrackedYendorAmuletItem);
                break;
        }
    }

    /// <summary>
    /// Picks one of nine regular enemy types with equal chance. The list is rebuilt on each call,
    /// and repeated picks are possible.
    /// </summary>
    private Type PickEnemy()
    {
        List<Type> options = new List<Type>();

        options.Add(typeof(Warlock));
        options.Add(typeof(Serpent));
        options.Add(typeof(MeatMan));
        options.Add(typeof(GooBlob));
        options.Add(typeof(Wraith));
        options.Add(typeof(Goblin));
        options.Add(typeof(DragonSpawn));
        options.Add(typeof(Gorgon));
        options.Add(typeof(Golem));

        // The integer overload of Random.Range excludes its maximum, so the index falls in 0..8.
        return options[UnityEngine.Random.Range(0, options.Count)];
    }

    /// <summary>
    /// Stores the position in the inherited sourcePos, the same field Tower_Final fills in its
    /// constructor. ViciousTowerDungeon01 calls this on each floor it creates.
    /// </summary>
    public void SetStairs(GridPos _pos)
    {
        sourcePos = _pos;
    }

    /// <summary>
    /// Queues four random regular enemies, one boss of the chosen type, and the boss's paired item,
    /// after the altar check.
    /// </summary>
    protected override void FinalisePickups()
    {
        // As in TowerGenericDungeon, the altar is added only for gods listed in the InfoCarrier's
        // GodTypes. levelGod must already have been set by Build.
        if (InfoCarrier.GetInfoCarrier().GodTypes.Contains(levelGod.GetType()))
        {
            AddItemEvent(typeof(AltarSpawnEvent), new object[] { levelGod }, new GridPos());
        }

        // Each call to PickEnemy rolls again, so the four spawns can mix types or repeat one.
        EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), enemyLevel, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), enemyLevel, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), enemyLevel, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), enemyLevel, myGrid, new GridPos(), null));

        EventManager.AddEvent(new EnemySpawnEvent(enemyType, enemyLevel, myGrid, new GridPos(), null));

        // The item comes from itemType, which is paired with the boss in Build, and is given the
        // position GridPos(-1, -1).
        AddItemEvent(typeof(ItemSpawnEvent), new object[] { MakeTypeChooser(itemType) }, new GridPos(-1, -1));

        base.FinalisePickups();
    }
}



/// <summary>
/// Last tower floor: a fixed CultGoatGenerator layout with one goat boss. It adds no child floors.
/// </summary>
public class Tower_Final : DungeonBuilderBase
{
    public Tower_Final()
    {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.3f;
        enemyToughness = 1f;

        // Fixed at (8, 8), the same cell ViciousTowerDungeon01 temporarily flags along with its
        // stair cells.
        sourcePos = new GridPos(8, 8);
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new CultGoatGenerator(), new DungeonTileset(), _isRoot);
    }

    protected override void FinalisePickups()
    {
        // The boss spawns at level 10 at GridPos(1, 1), independent of enemyToughness or floor
        // depth.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(GoatTowerBoss), 10, myGrid, new GridPos(1, 1), null));
        base.FinalisePickups();
    }
}
    

/// <summary>
/// Same as Tower_Final except for the boss type. TowerGenericDungeon chooses it for long chains,
/// and ViciousTowerDungeon01 adds it as its tenth child.
/// </summary>
public class Tower_Final_Vicious : DungeonBuilderBase
{
    public Tower_Final_Vicious()
    {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.3f;
        enemyToughness = 1f;

        sourcePos = new GridPos(8, 8);
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new CultGoatGenerator(), new DungeonTileset(), _isRoot);
    }

    protected override void FinalisePickups()
    {
        EventManager.AddEvent(new EnemySpawnEvent(typeof(ViciousGoatTowerBoss), 10, myGrid, new GridPos(1, 1), null));
        base.FinalisePickups();
    }
}



/// <summary>
/// First floor of a fixed nine-floor chain. Each constructor adds the next Tower_Level class as its
/// only child, and Tower_Level09 ends the chain with Tower_Final.
/// </summary>
public class Tower_Level01 : DungeonBuilderBase
{
    public Tower_Level01()
    {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.3f;
        // Toughness rises by 0.1 per floor along the fixed chain, from 1.1 here to 1.9 at
        // Tower_Level09.
        enemyToughness = 1.1f;

        childDungeons.Add(new Tower_Level02());
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new StandardGenerator(7, 7, 2, 2, true), new SwampRuinTileset(), _isRoot);
    }

    /// <summary>
    /// Five Gorgons at level 8. Unlike the list-driven floors, the altar here is added with no
    /// check against the InfoCarrier's gods.
    /// </summary>
    protected override void FinalisePickups()
    {
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Gorgon), 8, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Gorgon), 8, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Gorgon), 8, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Gorgon), 8, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Gorgon), 8, myGrid, new GridPos(), null));

        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodTaurog() }, new GridPos());
        base.FinalisePickups();
    }
}




/// <summary>
/// Second fixed floor, which uses level 9 enemies. Every later fixed floor uses level 10.
/// </summary>
public class Tower_Level02 : DungeonBuilderBase
{
    public Tower_Level02()
    {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.3f;
        enemyToughness = 1.2f;

        childDungeons.Add(new Tower_Level03());
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new StandardGenerator(7, 7, 2, 2, true), new EgyptTileset(), _isRoot);
    }

    /// <summary>
    /// Five level 9 Bandits and an unconditional Tikki Tooki altar.
    /// </summary>
    protected override void FinalisePickups()
    {
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Bandit), 9, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Bandit), 9, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Bandit), 9, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Bandit), 9, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Bandit), 9, myGrid, new GridPos(), null));

        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodTikkiTooki() }, new GridPos());
        base.FinalisePickups();
    }
}

/// <summary>
/// Third fixed floor: the same 7x7 StandardGenerator settings as the others, with a cave tileset.
/// </summary>
public class Tower_Level03 : DungeonBuilderBase
{
    public Tower_Level03()
    {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.3f;
        enemyToughness = 1.3f;

        childDungeons.Add(new Tower_Level04());
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new StandardGenerator(7, 7, 2, 2, true), new CaveTileset(), _isRoot);
    }

    /// <summary>
    /// Five level 10 DragonSpawn and a Glowing Guardian altar.
    /// </summary>
    protected override void FinalisePickups()
    {
        EventManager.AddEvent(new EnemySpawnEvent(typeof(DragonSpawn), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(DragonSpawn), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(DragonSpawn), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(DragonSpawn), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(DragonSpawn), 10, myGrid, new GridPos(), null));

        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodGlowingGuardian() }, new GridPos());
        base.FinalisePickups();
    }
}

/// <summary>
/// Fourth fixed floor; only the tileset, enemy type and god differ from its neighbours.
/// </summary>
public class Tower_Level04 : DungeonBuilderBase
{
    public Tower_Level04()
    {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.3f;
        enemyToughness = 1.4f;

        childDungeons.Add(new Tower_Level05());
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new StandardGenerator(7, 7, 2, 2, true), new NecroTileset(), _isRoot);
    }

    /// <summary>
    /// Five level 10 Zombies and a Dracul altar.
    /// </summary>
    protected override void FinalisePickups()
    {
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Zombie), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Zombie), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Zombie), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Zombie), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Zombie), 10, myGrid, new GridPos(), null));

        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodDracul() }, new GridPos());
        base.FinalisePickups();
    }
}

/// <summary>
/// Fifth fixed floor, with toughness 1.5.
/// </summary>
public class Tower_Level05 : DungeonBuilderBase
{
    public Tower_Level05()
    {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.3f;
        enemyToughness = 1.5f;

        childDungeons.Add(new Tower_Level06());
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new StandardGenerator(7, 7, 2, 2, true), new SwampTileset(), _isRoot);
    }

    /// <summary>
    /// Five level 10 GooBlobs and a Binlor altar.
    /// </summary>
    protected override void FinalisePickups()
    {
        EventManager.AddEvent(new EnemySpawnEvent(typeof(GooBlob), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(GooBlob), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(GooBlob), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(GooBlob), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(GooBlob), 10, myGrid, new GridPos(), null));

        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodBinlor() }, new GridPos());
        base.FinalisePickups();
    }
}

/// <summary>
/// Sixth fixed floor, with a forest tileset.
/// </summary>
public class Tower_Level06 : DungeonBuilderBase
{
    public Tower_Level06()
    {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.3f;
        enemyToughness = 1.6f;

        childDungeons.Add(new Tower_Level07());
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new StandardGenerator(7, 7, 2, 2, true), new ForestTileset(), _isRoot);
    }

    /// <summary>
    /// Five level 10 Warlocks and an Earthmother altar.
    /// </summary>
    protected override void FinalisePickups()
    {
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 10, myGrid, new GridPos(), null));

        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodEarthmother() }, new GridPos());
        base.FinalisePickups();
    }
}

/// <summary>
/// Seventh fixed floor, with an ice cave tileset.
/// </summary>
public class Tower_Level07 : DungeonBuilderBase
{
    public Tower_Level07()
    {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.3f;
        enemyToughness = 1.7f;

        childDungeons.Add(new Tower_Level08());
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new StandardGenerator(7, 7, 2, 2, true), new IceCaveTileset(), _isRoot);
    }

    /// <summary>
    /// Five level 10 Golems and a Mystera Annur altar.
    /// </summary>
    protected override void FinalisePickups()
    {
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Golem), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Golem), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Golem), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Golem), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Golem), 10, myGrid, new GridPos(), null));

        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodMysteraAnnur() }, new GridPos());
        base.FinalisePickups();
    }
}

/// <summary>
/// Eighth fixed floor, with a desert tileset.
/// </summary>
public class Tower_Level08 : DungeonBuilderBase
{
    public Tower_Level08()
    {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.3f;
        enemyToughness = 1.8f;

        childDungeons.Add(new Tower_Level09());
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new StandardGenerator(7, 7, 2, 2, true), new DesertTileset(), _isRoot);
    }

    /// <summary>
    /// Five level 10 Serpents and a Jehora Jeheyu altar.
    /// </summary>
    protected override void FinalisePickups()
    {
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Serpent), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Serpent), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Serpent), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Serpent), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Serpent), 10, myGrid, new GridPos(), null));

        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodJehoraJeheyu() }, new GridPos());
        base.FinalisePickups();
    }
}

/// <summary>
/// Ninth and last regular fixed floor. It always leads to Tower_Final, never the vicious version.
/// </summary>
public class Tower_Level09 : DungeonBuilderBase
{
    public Tower_Level09()
    {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.3f;
        enemyToughness = 1.9f;

        childDungeons.Add(new Tower_Final());
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new StandardGenerator(7, 7, 2, 2, true), new DungeonDampTileset(), _isRoot);
    }

    /// <summary>
    /// Five level 10 MeatMen and a Pactmaker altar.
    /// </summary>
    protected override void FinalisePickups()
    {
        EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 10, myGrid, new GridPos(), null));

        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodPactmaker() }, new GridPos());
        base.FinalisePickups();
    }
}



/// <summary>
/// Standalone hard dungeon built on a 20x20 symmetric layout with a single boss type and its own
/// event handler.
/// </summary>
public class VampireCryptDungeon : DungeonBuilderBase
{
    public VampireCryptDungeon()
    {
        enemyLowerBound = 0.6f;
        enemyUpperBound = 0.5f;
        enemyToughness = 1.2f;

        // Candidate region types stored in the inherited regionPool.
        regionPool.Add(typeof(GlobalRegion01));
        regionPool.Add(typeof(TundraRegion01));
        regionPool.Add(typeof(TundraRegion02));

        bossTypeList.Add(typeof(VampireBoss));

        difficultyRating = Difficulty.Hard;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        // The base Build runs first, so the enemy list set below replaces whatever the base may
        // have put in enemyTypeList before BuildLevel uses it.
        base.Build(_gridManager, _isRoot);

        enemyTypeList.Clear();
        enemyTypeList.Add(typeof(Vampire));
        enemyTypeList.Add(typeof(Vampire));
        enemyTypeList.Add(typeof(Wraith));
        enemyTypeList.Add(typeof(Golem));
        enemyTypeList.Add(typeof(AnimatedArmour));
        enemyTypeList.Add(typeof(Warlock));
        enemyTypeList.Add(typeof(Imp));

        BuildLevel(_gridManager, new SymmetryGenerator(20, 20, 4, 4, false, false), new NecroTileset(), _isRoot);

        // The handler is registered after the level has been built.
        EventManager.AddHandler(new VampireCryptHandler());
    }
}

/// <summary>
/// Vicious dungeon with the same 20x20 layout and regions as VampireCryptDungeon, two candidate
/// bosses, and no extra handler.
/// </summary>
public class ViciousSteelHallDungeon : DungeonBuilderBase
{
    public ViciousSteelHallDungeon()
    {
        enemyLowerBound = 0.6f;
        enemyUpperBound = 0.5f;
        enemyToughness = 1.4f;

        regionPool.Add(typeof(GlobalRegion01));
        regionPool.Add(typeof(TundraRegion01));
        regionPool.Add(typeof(TundraRegion02));

        // Two entries in bossTypeList, where VampireCryptDungeon has one.
        bossTypeList.Add(typeof(ViciousAniArmourBoss));
        bossTypeList.Add(typeof(ViciousVampireBoss));

        difficultyRating = Difficulty.Vicious;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        // Same order as VampireCryptDungeon: the base Build, then clear and refill, then
        // BuildLevel.
        enemyTypeList.Clear();
        enemyTypeList.Add(typeof(Wraith));
        enemyTypeList.Add(typeof(IllusionNaga));
        enemyTypeList.Add(typeof(SteelGolem));
        enemyTypeList.Add(typeof(AnimatedArmour));
        enemyTypeList.Add(typeof(Warlock));

        BuildLevel(_gridManager, new SymmetryGenerator(20, 20, 4, 4, false, false), new NecroTileset(), _isRoot);
    }

    protected override void FinalisePickups()
    {
        base.FinalisePickups();
    }
}



/// <summary>
/// Hub for the vicious tower. Its nine floors are siblings in childDungeons rather than a nested
/// chain, each with its own stair position, followed by the vicious final floor.
/// </summary>
public class ViciousTowerDungeon01 : DungeonBuilderBase
{
    public ViciousTowerDungeon01()
    {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.5f;
        enemyToughness = 1.0f;

        bossLevel = 8;
        // Two independent random permutations of 0..8: one gives each floor its layout ID and the
        // other its boss ID, so no layout or boss repeats across the nine floors.
        List<int> tilesetIDList = new List<int>();
        List<int> bossIDList = new List<int>();
        List<int> tempList = new List<int>();

        for (int i = 0; i < 9; i++)
        {
            tempList.Add(i);
        }
        // Draws without replacement and leaves tempList empty, which lets the next loop reuse it.
        // Example: if Range(0, 9) returns 4, ID 4 is taken and the next draw is from Range(0, 8)
        // over the other eight IDs.
        for (int i = 0; i < 9; i++)
        {
            int index = UnityEngine.Random.Range(0, tempList.Count);
            tilesetIDList.Add(tempList[index]);
            tempList.RemoveAt(index);
        }

        for (int i = 0; i < 9; i++)
        {
            tempList.Add(i);
        }
        for (int i = 0; i < 9; i++)
        {
            int index = UnityEngine.Random.Range(0, tempList.Count);
            bossIDList.Add(tempList[index]);
            tempList.RemoveAt(index);
        }

        // Floors take _levelNum 0..8, so enemy level goes 8, 9, then 10, and toughness runs from
        // 1.1 to 1.9.
        TowerRevisedDungeon child01 = new TowerRevisedDungeon(tilesetIDList[0], bossIDList[0], 0);
        // The nine stair positions form a ring around (8, 8). PlaceEnemies lists the same cells,
        // so the two lists must be changed together.
        child01.SetStairs(new GridPos(5, 6));
        childDungeons.Add(child01);
        TowerRevisedDungeon child02 = new TowerRevisedDungeon(tilesetIDList[1], bossIDList[1], 1);
        child02.SetStairs(new GridPos(5, 8));
        childDungeons.Add(child02);
        TowerRevisedDungeon child03 = new TowerRevisedDungeon(tilesetIDList[2], bossIDList[2], 2);
        child03.SetStairs(new GridPos(5, 10));
        childDungeons.Add(child03);
        TowerRevisedDungeon child04 = new TowerRevisedDungeon(tilesetIDList[3], bossIDList[3], 3);
        child04.SetStairs(new GridPos(6, 11));
        childDungeons.Add(child04);
        TowerRevisedDungeon child05 = new TowerRevisedDungeon(tilesetIDList[4], bossIDList[4], 4);
        child05.SetStairs(new GridPos(8, 11));
        childDungeons.Add(child05);
        TowerRevisedDungeon child06 = new TowerRevisedDungeon(tilesetIDList[5], bossIDList[5], 5);
        child06.SetStairs(new GridPos(10, 11));
        childDungeons.Add(child06);
        TowerRevisedDungeon child07 = new TowerRevisedDungeon(tilesetIDList[6], bossIDList[6], 6);
        child07.SetStairs(new GridPos(11, 10));
        childDungeons.Add(child07);
        TowerRevisedDungeon child08 = new TowerRevisedDungeon(tilesetIDList[7], bossIDList[7], 7);
        child08.SetStairs(new GridPos(11, 8));
        childDungeons.Add(child08);
        TowerRevisedDungeon child09 = new TowerRevisedDungeon(tilesetIDList[8], bossIDList[8], 8);
        child09.SetStairs(new GridPos(11, 6));
        childDungeons.Add(child09);
        // The tenth child takes no IDs and keeps the (8, 8) position set by its own constructor.
        Tower_Final_Vicious child10 = new Tower_Final_Vicious();
        childDungeons.Add(child10);

        // ViciousGoatTowerBoss is also the boss spawned by the Tower_Final_Vicious child.
        bossTypeList.Add(typeof(ViciousGoatTowerBoss));

        difficultyRating = Difficulty.Vicious;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        enemyTypeList.Clear();
        enemyTypeList.Add(typeof(DragonSpawn));
        enemyTypeList.Add(typeof(MeatMan));
        enemyTypeList.Add(typeof(Wraith));
        enemyTypeList.Add(typeof(GooBlob));
        enemyTypeList.Add(typeof(Golem));
        enemyTypeList.Add(typeof(Gorgon));
        enemyTypeList.Add(typeof(Zombie));
        enemyTypeList.Add(typeof(Serpent));
        enemyTypeList.Add(typeof(Goblin));

        // The hub itself uses the TowerSetPieceGenerator layout rather than one of the random
        // layouts.
        BuildLevel(_gridManager, new TowerSetPieceGenerator(), new DesertTileset(), _isRoot);

        // Reveals the square from 4 to 12 inclusive on both axes, which is 9x9 = 81 cells around
        // the centre.
        for (int i = 4; i < 13; i++)
        {
            for (int j = 4; j < 13; j++)
            {
                myGrid.RevealGrid(i, j);
            }
        }

        // The handler is registered after the grid has been built and revealed.
        EventManager.AddHandler(new GoatTowerHandler(10));
    }

    /// <summary>
    /// Wraps the base placement so that the stair ring and the cells (8, 5) and (8, 8) hold the
    /// Flyable flag only while base.PlaceEnemies runs.
    /// </summary>
    public override void PlaceEnemies(float _placeWeight, float _upperBound)
    {
        // These eleven cells are the nine child stair positions plus (8, 5) and (8, 8). They must
        // be set before the base call for the change to take effect during placement.
        myGrid.SetGridFlags(new GridPos(8, 5), GridFlags.Flyable);
        myGrid.SetGridFlags(new GridPos(5, 6), GridFlags.Flyable);
        myGrid.SetGridFlags(new GridPos(5, 8), GridFlags.Flyable);
        myGrid.SetGridFlags(new GridPos(5, 10), GridFlags.Flyable);
        myGrid.SetGridFlags(new GridPos(6, 11), GridFlags.Flyable);
        myGrid.SetGridFlags(new GridPos(8, 11), GridFlags.Flyable);
        myGrid.SetGridFlags(new GridPos(10, 11), GridFlags.Flyable);
        myGrid.SetGridFlags(new GridPos(11, 10), GridFlags.Flyable);
        myGrid.SetGridFlags(new GridPos(11, 8), GridFlags.Flyable);
        myGrid.SetGridFlags(new GridPos(11, 6), GridFlags.Flyable);
        myGrid.SetGridFlags(new GridPos(8, 8), GridFlags.Flyable);
        base.PlaceEnemies(_placeWeight, _upperBound);
        // After placement, the same eleven cells are set to Passable, regardless of any flags they
        // held before this method.
        myGrid.SetGridFlags(new GridPos(8, 5), GridFlags.Passable);
        myGrid.SetGridFlags(new GridPos(5, 6), GridFlags.Passable);
        myGrid.SetGridFlags(new GridPos(5, 8), GridFlags.Passable);
        myGrid.SetGridFlags(new GridPos(5, 10), GridFlags.Passable);
        myGrid.SetGridFlags(new GridPos(6, 11), GridFlags.Passable);
        myGrid.SetGridFlags(new GridPos(8, 11), GridFlags.Passable);
        myGrid.SetGridFlags(new GridPos(10, 11), GridFlags.Passable);
        myGrid.SetGridFlags(new GridPos(11, 10), GridFlags.Passable);
        myGrid.SetGridFlags(new GridPos(11, 8), GridFlags.Passable);
        myGrid.SetGridFlags(new GridPos(11, 6), GridFlags.Passable);
        myGrid.SetGridFlags(new GridPos(8, 8), GridFlags.Passable);
    }

    /// <summary>
    /// The empty body means the base altar placement does not run for this hub.
    /// </summary>
    protected override void PlaceAltars()
    {
    }
}

#endregion
