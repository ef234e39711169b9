/*
 * Builds a necro-tileset level, reveals it, registers a ThrawnSubDungeonHandler and then partially
 * conceals every cell. A signpost and a quest trigger share the cell (3, 1).
 */
using UnityEngine;

public class ThrawnSetPiece : DungeonBuilderBase
{
    public ThrawnSetPiece() : base() { }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.BuildLevel(_gridManager, new ThrawnSetPieceGenerator(), new NecroTileset(), _isRoot);

        RevealGrid();

        EventManager.AddHandler(new ThrawnSubDungeonHandler());

        // Runs after RevealGrid and covers x 0 to xBlocks - 1 by y 0 to yBlocks - 1 of myGrid.
        for (int x = 0; x < myGrid.xBlocks; x++)
        {
            for (int y = 0; y < myGrid.yBlocks; y++)
            {
                myGrid.PartiallyConcealGrid(x, y);
            }
        }
    }

    protected override void FinalisePickups()
    {
        AddItemEvent(typeof(SignpostSpawnEvent), new object[]
        {
            TextManager.getTextManager().GetText("DungeonSign_GraveStone02")
        }, new GridPos(3, 1));

        AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[] { typeof(GraveStoneReadEvent02), "textures/Blank" }, new GridPos(3, 1));

        base.FinalisePickups();
    }
}
