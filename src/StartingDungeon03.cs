/*
 * Configures an easy third dungeon with one child dungeon, one boss type and boss level 5. Build
 * clears the enemy list and adds four types without calling base.Build, then builds a
 * StandardGenerator level whose final argument is false on a DungeonTileset. FinalisePickups
 * queues four signpost hints before the base pickups.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Third starting dungeon.
/// </summary>
public class StartingDungeon03 : DungeonBuilderBase
{
    public StartingDungeon03()
    {
        //defaults
        enemyLowerBound = 0.95f;
        enemyUpperBound = 0.55f;
        bossLevel = 5;

        childDungeons.Add(new SubStarter03());
        bossTypeList.Add(typeof(StartBoss03));

        difficultyRating = Difficulty.Easy;
        allowClassBonus = false;
        hideCompletion = true;
    }

    public override void SetGlyphs()
    {
        // The pool has eight entries: Fireball twice, and FirstStrike and WallBlast three times
        // each.
        this.glyphPool = new List<Type>()
        {
            typeof(FireballGlyph),
            typeof(FireballGlyph),
            typeof(FirstStrikeGlyph),
            typeof(FirstStrikeGlyph),
            typeof(WallBlastGlyph),
            typeof(WallBlastGlyph),
            typeof(FirstStrikeGlyph),
            typeof(WallBlastGlyph)
        };
        this.glyphPriority = 6;
        this.glyphNumber = 6;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        //override enemy list
        enemyTypeList.Clear();
        // These four are the only enemy types when BuildLevel runs, because the list is cleared
        // first.
        enemyTypeList.Add(typeof(Zombie));
        enemyTypeList.Add(typeof(Warlock));
        enemyTypeList.Add(typeof(Goblin));
        enemyTypeList.Add(typeof(MeatMan));

        //construct level
        base.BuildLevel(
            _gridManager,
            new StandardGenerator(
                15,
                15,
                2,//min 2
                4,//max 4
                false
            ),
            new DungeonTileset(), _isRoot);
    }

    protected override void FinalisePickups()
    {
        for (int i = 0; i < 4; ++i)
        {
            // An int Range gives 1 to 9 with independent draws, so two of the four signposts can
            // show the same hint key.
            string index = UnityEngine.Random.Range(1, 10).ToString();
            AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonStarterHints_Sign00" + index) }, new GridPos(-1, -1));
        }
        
        base.FinalisePickups();
    }
}
