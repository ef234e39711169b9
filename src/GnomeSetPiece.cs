/*
 * Builds a cave-tiled set piece from its own generator and reveals the whole grid; FinalisePickups
 * queues one NPC spawn at (5, 2), then runs the base step.
 */
using UnityEngine;

public class GnomeSetPiece : DungeonBuilderBase
{
    public GnomeSetPiece()
        : base()
    {
    
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new GnomeSetPieceGenerator(), new CaveTileset(), _isRoot);
        RevealGrid();
    }
    
    protected override void FinalisePickups()
    {
        // NPC HERE
        EventManager.AddEvent(new EnemySpawnEvent(typeof(GnomeFindPacifist), 1, myGrid, new GridPos(5, 2), null));
        base.FinalisePickups();
    }
}
