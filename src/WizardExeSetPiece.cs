/*
 * Builds a deep Egypt tileset level and registers a WizardExeSubDungeonHandler before revealing
 * the grid. It queues one level 9 WizardExe at (2, 3).
 */
using UnityEngine;

public class WizardExeSetPiece : DungeonBuilderBase
{
    public WizardExeSetPiece() : base() { }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.BuildLevel(_gridManager, new WizardExeSetPieceGenerator(), new EgyptDeepTileset(), _isRoot);
        EventManager.AddHandler(new WizardExeSubDungeonHandler());
        RevealGrid();
    }

    protected override void FinalisePickups()
    {
        EventManager.AddEvent(new EnemySpawnEvent(typeof(WizardExe), 9, myGrid, new GridPos(2, 3)));
        base.FinalisePickups();
    }
}
