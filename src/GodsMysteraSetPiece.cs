/*
 * Builds an Egypt-tiled temple set piece and reveals it. FinalisePickups queues the quest trigger
 * and altar together on (7, 11) and a guardian spawn two cells away at (7, 9), all before the base
 * finalisation.
 */
using UnityEngine;

public class GodsMysteraSetPiece : DungeonBuilderBase
{
    public GodsMysteraSetPiece()
        : base()
    {
    
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new MysteraTempleSetPieceGenerator(), new EgyptTileset(), _isRoot);
        RevealGrid();
    }
    
    protected override void FinalisePickups()
    {
        // QUEST ITEMS
        // CROCOTEMPLE QUEST ITEM HERE
        AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[] { typeof(FindMysteraEvent), "textures/Blank" }, new GridPos(7, 11));
        // ALTAR HERE
        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodMysteraAnnur() }, new GridPos(7, 11));
        // ENEMY HERE
        EventManager.AddEvent(new EnemySpawnEvent(typeof(MysteraGuardian), 10, myGrid, new GridPos(7, 9), null));

        base.FinalisePickups();
    }
}
