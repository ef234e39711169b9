/*
 * Builds a set piece with the deep Egypt tileset and registers a GoatGodHandler with EventManager,
 * without calling RevealGrid. FinalisePickups queues one quest trigger at (2, 2), then runs the
 * base step.
 */
using UnityEngine;

public class GoatGodSetPiece : DungeonBuilderBase
{
    public GoatGodSetPiece()
        : base()
    {
    
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new GoatGodSetPieceGenerator(), new EgyptDeepTileset(), _isRoot);
        EventManager.AddHandler(new GoatGodHandler());
    }
    
    protected override void FinalisePickups()
    {
        AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[] { typeof(GoatGodEvent), 0x4012 }, new GridPos(2, 2));
        base.FinalisePickups();
    }
}
