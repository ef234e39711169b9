/*
 * Builds a frost-cave level on the ice-cave tileset. It queues a level 9 FrostCaveTroll at (2, 2)
 * and a KnockBackGlyph item at (2, 6), both before base.FinalisePickups.
 */
using UnityEngine;

public class FrostCaveSetPiece : DungeonBuilderBase
{
    public FrostCaveSetPiece() : base() { }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.BuildLevel(_gridManager, 
            new FrostCaveSetPieceGenerator()
            , new IceCaveTileset(), _isRoot);
    }

    protected override void FinalisePickups()
    {
         EventManager.AddEvent(new EnemySpawnEvent(typeof(FrostCaveTroll), _level: 9, _parentLevel: myGrid, _gridPos: new GridPos(2, 2)));
         AddItemEvent(typeof(ItemSpawnEvent), new object[] { new KnockBackGlyph() }, new GridPos(2, 6));
        base.FinalisePickups();
    }
}
