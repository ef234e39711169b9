/*
 * Builds a cave-tiled mine set piece without revealing the grid. FinalisePickups queues a quest
 * trigger and an altar on the same cell (2, 8), a glyph and two gold piles, then runs the base
 * finalisation.
 */
using UnityEngine;

public class GodsBinlorSetPiece : DungeonBuilderBase
{
    public GodsBinlorSetPiece()
        : base()
    {
    
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new BinlorMineSetPieceGenerator(), new CaveTileset(), _isRoot);
    }
    
    protected override void FinalisePickups()
    {
        // QUEST ITEMS

        // BINLOR QUEST ITEM HERE
        AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[] { typeof(FindBinlorEvent), "textures/Blank" }, new GridPos(2, 8));
        // ALTAR HERE
        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodBinlor() }, new GridPos(2, 8));
        // GLYPH HERE
        WallBlastGlyph glyph = new WallBlastGlyph();
        // ConversionValue is set on the glyph instance before it is handed to the spawn event.
        glyph.ConversionValue = 0;
        AddItemEvent(typeof(ItemSpawnEvent), new object[] { glyph }, new GridPos(2, 1));

        // GOLD HERE
        AddItemEvent(typeof(GoldSpawnEvent), new object[] { 3 }, new GridPos(0, 3));
        // This is the second pile of 3; with the one at (0, 3) the level holds 6 gold.
        AddItemEvent(typeof(GoldSpawnEvent), new object[] { 3 }, new GridPos(4, 6));

        base.FinalisePickups();

        Debug.Log("BINLOR");
    }
}
