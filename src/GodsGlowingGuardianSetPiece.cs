/*
 * Builds an ice-cave set piece from the second glowing-guardian generator and reveals the grid.
 * FinalisePickups queues one quest trigger at (5, 5) before the base finalisation.
 */
using UnityEngine;

public class GodsGlowingGuardianSetPiece : DungeonBuilderBase
{
    public GodsGlowingGuardianSetPiece()
        : base()
    {
    
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new GlowingGuardianSetPieceGenerator02(), new IceCaveTileset(), _isRoot);
        RevealGrid();
    }
    
    protected override void FinalisePickups()
    {
        TextManager textManager = TextManager.getTextManager();

        // QUEST ITEMS

        // GLOWING GUARDIAN QUEST ITEM HERE
        AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[] { typeof(FindGlowingGuardianStartEvent), 0x4000 }, new GridPos(5, 5));
        // The base finalisation runs only after the quest trigger has been queued.
        base.FinalisePickups();
    }
}
