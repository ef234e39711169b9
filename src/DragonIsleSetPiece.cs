/*
 * Builds a dragon-isle level on the deep-cave tileset and queues seven enemy spawns, all but two
 * of them in column x 3, before base.FinalisePickups.
 */
using UnityEngine;

public class DragonIsleSetPiece : DungeonBuilderBase
{
    public DragonIsleSetPiece() : base()
    {
        // enemyToughness is an inherited field, set in the constructor so its value is in place
        // before Build runs.
        enemyToughness = 1.0f;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.BuildLevel(_gridManager, new DragonIsleGenerator(), new DeepCaveTileset(), _isRoot);
    }

    protected override void FinalisePickups()
    {
        // The positions step down y from 17. Two guards stand at y 17 and two more at y 14 and y
        // 11, both at level 9. Level 9 elites stand at y 8 and y 5, and the level 10 boss is
        // nearest the y 0 end at (3, 3).
        EventManager.AddEvent(new EnemySpawnEvent(typeof(DragonIsleBoss), 10, myGrid, new GridPos(3, 3)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(DragonSpawnGuard), 9, myGrid, new GridPos(2, 17)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(DragonSpawnGuard), 9, myGrid, new GridPos(4, 17)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(DragonSpawnGuard), 9, myGrid, new GridPos(3, 14)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(DragonSpawnGuard), 9, myGrid, new GridPos(3, 11)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(DragonSpawnElite), 9, myGrid, new GridPos(3, 8)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(DragonSpawnElite), 9, myGrid, new GridPos(3, 5)));
        base.FinalisePickups();
    }
}
