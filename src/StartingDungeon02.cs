/*
 * Configures an easy second dungeon with one child dungeon, one boss type and boss level 5. Build
 * clears the enemy list and adds four types without calling base.Build, then builds a
 * StandardGenerator level whose final argument is true on a DungeonTileset. FinalisePickups queues
 * four signpost hints before the base pickups.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Second starting dungeon.
/// </summary>
public class StartingDungeon02 : DungeonBuilderBase
{
    public StartingDungeon02()
    {
        //defaults
        enemyLowerBound = 0.95f;
        enemyUpperBound = 0.55f;
        bossLevel = 5;

        childDungeons.Add(new SubStarter02());
        bossTypeList.Add(typeof(StartBoss02));

        difficultyRating = Difficulty.Easy;
        allowClassBonus = false;
        hideCompletion = true;
    }

    public override void SetGlyphs()
    {
        // The pool has eight entries: Fireball twice, and Might and Summon three times each.
        this.glyphPool = new List<Type>()
        {
            typeof(FireballGlyph),
            typeof(FireballGlyph),
            typeof(MightGlyph),
            typeof(MightGlyph),
            typeof(SummonGlyph),
            typeof(SummonGlyph),
            typeof(MightGlyph),
            typeof(SummonGlyph)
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
                true
            ),
            new DungeonTileset(), _isRoot);
    }

    protected override void FinalisePickups()
    {
        for (int i = 0; i < 4; ++i)
        {
            // An int Range gives 1 to 9, and each of the four draws is independent. The same key
            // can therefore be queued twice, for example two draws of 7 both give
            // DungeonStarterHints_Sign007.
            string index = UnityEngine.Random.Range(1, 10).ToString();
            AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonStarterHints_Sign00" + index) }, new GridPos(-1, -1));
        }

        base.FinalisePickups();
    }
}
