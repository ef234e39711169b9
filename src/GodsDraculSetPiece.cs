/*
 * Builds a crypt set piece with the deep Egypt tileset and leaves the grid unrevealed.
 * FinalisePickups queues a single quest trigger at (5, 1) ahead of the base finalisation.
 */
using UnityEngine;

public class GodsDraculSetPiece : DungeonBuilderBase
{
    public GodsDraculSetPiece()
        : base()
    {
    
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new DraculCryptSetPieceGenerator(), new EgyptDeepTileset(), _isRoot);
        
    }
    
    protected override void FinalisePickups()
    {
        // QUEST ITEMS
        // DRACUL QUEST ITEM
        AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[] { typeof(FindDraculEvent), "textures/Blank" }, new GridPos(5, 1));

        base.FinalisePickups();
    }
}
