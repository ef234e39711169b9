/*
 * Configures an easy first dungeon with one child dungeon, one boss type, boss level 5 and no
 * class bonus. Build calls base.Build first, then replaces the enemy list and builds a
 * StandardGenerator level on a DungeonTileset. FinalisePickups queues four distinct signpost hints
 * before the base pickups.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// First starting dungeon.
/// </summary>
public class StartingDungeon01 : DungeonBuilderBase
{
    public StartingDungeon01()
    {
        //defaults
        enemyLowerBound = 0.95f;
        enemyUpperBound = 0.55f;
        bossLevel = 5;

        childDungeons.Add(new SubStarter01());
        bossTypeList.Add(typeof(StartBoss01));

        difficultyRating = Difficulty.Easy;
        allowClassBonus = false;
        hideCompletion = true;
    }

    public override void SetGlyphs()
    {
        // The pool has eight entries: Fireball twice, and Reveal and Swap three times each.
        this.glyphPool = new List<Type>()
        {
            typeof(FireballGlyph),
            typeof(FireballGlyph),
            typeof(RevealGlyph),
            typeof(RevealGlyph),
            typeof(SwapGlyph),
            typeof(SwapGlyph),
            typeof(RevealGlyph),
            typeof(SwapGlyph)
        };
        this.glyphPriority = 6;
        this.glyphNumber = 6;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        //override enemy list
        enemyTypeList.Clear();
        // The list is cleared after base.Build, so these four are the only enemy types when
        // BuildLevel runs.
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
                1,//min 1
                3,//max 3
                false
            ),
            new DungeonTileset(), _isRoot);
    }

    protected override void FinalisePickups()
    {
        //randomise signpost selection
        List<int> signNums = new List<int>();
        // signNums starts as 1 to 9, and the loop below draws four of them without repeats.
        for (int i = 1; i < 10; i++)
        {
            signNums.Add(i);
        }
        
        for (int i = 0; i < 4; ++i)
        {
            // An int Range excludes its upper bound, so the index stays inside the shrinking list.
            // For example, index 2 of nine entries gives 3 and the key
            // DungeonStarterHints_Sign003, and RemoveAt then leaves eight entries.
            int index = UnityEngine.Random.Range(0, signNums.Count);
            AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonStarterHints_Sign00" + signNums[index]) }, new GridPos(-1, -1));
            signNums.RemoveAt(index);
        }

        base.FinalisePickups();
    }
}
