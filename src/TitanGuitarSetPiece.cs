/*
 * Builds a deep-cave level from TitanGuitarSetPieceGenerator and reveals it. It places a signpost
 * at (9, 9) and a TitanGuitarItem at (4, 4), then calls base.FinalisePickups.
 */
using UnityEngine;

public class TitanGuitarSetPiece : DungeonBuilderBase
{
    public TitanGuitarSetPiece() : base() { }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.BuildLevel(_gridManager, new TitanGuitarSetPieceGenerator(), new DeepCaveTileset(), _isRoot);

        RevealGrid();
    }

    protected override void FinalisePickups()
    {
        AddItemEvent(typeof(SignpostSpawnEvent), new object[]
        {
            TextManager.getTextManager().GetText("DungeonSign_TitanGuitar")
        }, new GridPos(9, 9));
        AddItemEvent(typeof(ItemSpawnEvent), new object[]
        {
            new TitanGuitarItem()
        }, new GridPos(4, 4));
        base.FinalisePickups();
    }
}
