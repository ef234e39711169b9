/*
 * Builds an ice-cave level from VenusSetPieceGenerator, reveals it and registers a VenusHandler.
 * It then queues a level 10 Brandonnn, three level 1 VenusPatrols and a VenusFillerEvent quest
 * trigger at (5, 6).
 */
using UnityEngine;

public class VenusSetPiece : DungeonBuilderBase
{
    public VenusSetPiece() : base() { }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.BuildLevel(_gridManager, new VenusSetPieceGenerator(), new IceCaveTileset(), _isRoot);
        RevealGrid();

        EventManager.AddHandler(new VenusHandler());
    }

    protected override void FinalisePickups()
    {
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Brandonnn), 10, myGrid, new GridPos(2, 4)));

        EventManager.AddEvent(new EnemySpawnEvent(typeof(VenusPatrol), 1, myGrid, new GridPos(7, 6)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(VenusPatrol), 1, myGrid, new GridPos(3, 2)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(VenusPatrol), 1, myGrid, new GridPos(6, 3)));

        // This trigger's second argument is an int, where ThrawnSetPiece passes a texture path
        // string.
        AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[] { typeof(VenusFillerEvent), 16402 }, new GridPos(5, 6));
        
        base.FinalisePickups();
    }
}
