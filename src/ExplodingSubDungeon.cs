/*
 * Builds an oasis-generated level on DungeonPainTileset and registers an ExplodingSignHandler. It
 * then queues blood spawns, five level 11 BarbPlants at default positions and an
 * ExplodingSignEvent quest trigger.
 */
using UnityEngine;

public class ExplodingSubDungeon : DungeonBuilderBase
{
    public ExplodingSubDungeon() : base() { }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.BuildLevel(_gridManager,
            new OasisGenerator(4, 6, 6, 2, 2, false, 4)
            , new DungeonPainTileset(), _isRoot);
        EventManager.AddHandler(new ExplodingSignHandler());
    }

    protected override void FinalisePickups()
    {
        // Passes a count of 3 with BloodSpawnEvent. Unlike AddItemEvent, this call gets no
        // argument array and no position.
        AddMultipleItemEvents(3, typeof(BloodSpawnEvent));

        for (int i = 0; i < 5; i++)
        {
            EventManager.AddEvent(new EnemySpawnEvent(typeof(BarbPlant), 11, myGrid, new GridPos()));
        }

        // The trigger gets a default GridPos, like the plants, and shows the sign's own sprite.
        AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[] { typeof(ExplodingSignEvent), (int)SpriteLoader.OverlaySprites.questionMark }, new GridPos());
        base.FinalisePickups();
    }
}
