/*
 * Builds a level from the frost-cave generator with the dark-forest tileset and registers a
 * DragonHeartHandler. It places a signpost at (2, 2) and a DragonHeartItem at (2, 7) before
 * base.FinalisePickups runs.
 */
using UnityEngine;

public class DragonHeartSetPiece : DungeonBuilderBase
{
    public DragonHeartSetPiece() : base() { }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.BuildLevel(_gridManager, new FrostCaveSetPieceGenerator(), new DarkForestTileset(), _isRoot);
        EventManager.AddHandler(new DragonHeartHandler());
    }

    protected override void FinalisePickups()
    {
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonSign_DragonHeart") }, new GridPos(2, 2));
        AddItemEvent(typeof(ItemSpawnEvent), new object[] { new DragonHeartItem() }, new GridPos(2, 7));
        base.FinalisePickups();
    }
}
