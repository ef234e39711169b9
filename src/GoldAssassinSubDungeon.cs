using UnityEngine;

/// <summary>
/// Gold assassin sub dungeon.  A labyrinth level that starts partially revealed, with the assassin boss placed at a fixed position.
/// </summary>
public class GoldAssassinSubDungeon : DungeonBuilderBase
{
    /// <summary>
    /// Adds nothing to the base constructor.
    /// </summary>
    public GoldAssassinSubDungeon() : base()
    {
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        // The level must be built before the loop, because the loop reads myGrid's block counts.
        BuildLevel(_gridManager, new LabyrinthGenerator(true), new DungeonPainTileset(), _isRoot);

        for (int i = 0; i < myGrid.xBlocks; i++)
        {
            for (int j = 0; j < myGrid.yBlocks; j++)
            {
                // Queues a partial reveal for every block of the grid.
                EventManager.AddEvent(new PartiallyRevealEvent(myGrid, i, j));
            }
        }
    }
    protected override void FinalisePickups()
    {
        // The boss is queued at level 10 at the fixed cell (10,10), before the base method
        // finalises the pickups.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(GoldAssassinBoss), 10, myGrid, new GridPos(10,10), null));
        base.FinalisePickups();
    }
}
