/*
 * Builds an oasis-generated level with the swamp-ruin tileset and queues five level 11 ErodePlant
 * spawns.
 */
using UnityEngine;

public class EelRootSubDungeon : DungeonBuilderBase
{
    public EelRootSubDungeon() : base() { }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.BuildLevel(_gridManager,
            new OasisGenerator(4, 5, 5, 2, 2, false, 4)
            , new SwampRuinTileset(), _isRoot);
    }

    protected override void FinalisePickups()
    {
        for (int i = 0; i < 5; i++)
        {
            // Each plant gets a default GridPos and its own new WispGemItem as a drop.
            EventManager.AddEvent(new EnemySpawnEvent(typeof(ErodePlant), 11, myGrid, new GridPos(), new WispGemItem()));
        }
        base.FinalisePickups();
    }
}
