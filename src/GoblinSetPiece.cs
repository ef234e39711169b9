/*
 * Builds a swamp-ruin set piece and reveals the whole grid. FinalisePickups then queues a block of
 * gold pickups and one NPC spawn before the base finalisation runs.
 */
using UnityEngine;

public class GoblinSetPiece : DungeonBuilderBase
{
    public GoblinSetPiece()
        : base()
    {
    
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new GoblinSetPieceGenerator(), new SwampRuinTileset(), _isRoot);
        RevealGrid();
    }
    
    protected override void FinalisePickups()
    {
        // ADD QUEST ITEMS
        AddItemEvent(typeof(GoldSpawnEvent), new object[] { 1 }, new GridPos(2, 1));
        AddItemEvent(typeof(GoldSpawnEvent), new object[] { 1 }, new GridPos(3, 1));
        AddItemEvent(typeof(GoldSpawnEvent), new object[] { 1 }, new GridPos(4, 1));
        AddItemEvent(typeof(GoldSpawnEvent), new object[] { 1 }, new GridPos(1, 2));
        AddItemEvent(typeof(GoldSpawnEvent), new object[] { 1 }, new GridPos(2, 2));
        // The centre cell (3, 2) gets 5 gold and the other ten cells get 1 each, so the block
        // totals 15. Its cells form rows of 3, 5 and 3 around that centre.
        AddItemEvent(typeof(GoldSpawnEvent), new object[] { 5 }, new GridPos(3, 2));
        AddItemEvent(typeof(GoldSpawnEvent), new object[] { 1 }, new GridPos(4, 2));
        AddItemEvent(typeof(GoldSpawnEvent), new object[] { 1 }, new GridPos(5, 2));
        AddItemEvent(typeof(GoldSpawnEvent), new object[] { 1 }, new GridPos(2, 3));
        AddItemEvent(typeof(GoldSpawnEvent), new object[] { 1 }, new GridPos(3, 3));
        AddItemEvent(typeof(GoldSpawnEvent), new object[] { 1 }, new GridPos(4, 3));

        // NPC HERE
        EventManager.AddEvent(new EnemySpawnEvent(typeof(GoblinFindPacifist), 1, myGrid, new GridPos(3, 4), null));
        // The NPC is queued at (3, 4), just below the gold block. The base step runs only after
        // all these entries are queued.
        base.FinalisePickups();
    }
}
