/*
 * Builds a level from SplosionSetPieceGenerator on the Egypt tileset, reveals the grid and
 * registers a SplosionHandler. It then queues five enemies, four of which carry a potion drop.
 */
using UnityEngine;

public class SplosionSetPiece : DungeonBuilderBase
{
    public SplosionSetPiece() : base() { }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.BuildLevel(_gridManager, new SplosionSetPieceGenerator(), new EgyptTileset(), _isRoot);

        RevealGrid();

        EventManager.AddHandler(new SplosionHandler());
    }

    /// <summary>
    /// Queues the set enemies, each with a level and an optional drop, then lets the base class
    /// finish.
    /// </summary>
    protected override void FinalisePickups()
    {
        // One level 10 XiaNaphryz drops health, and three level 5 SplosionWizards drop mana,
        // health and mana in turn. The level 1 SplosionGoblin is given null for its drop.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(XiaNaphryz), 10, myGrid, new GridPos(4, 6), new HealthPotionItem()));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(SplosionWizard), 5, myGrid, new GridPos(1, 3), new ManaPotionItem()));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(SplosionWizard), 5, myGrid, new GridPos(5, 4), new HealthPotionItem()));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(SplosionWizard), 5, myGrid, new GridPos(6, 6), new ManaPotionItem()));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(SplosionGoblin), 1, myGrid, new GridPos(4, 2), null));
        base.FinalisePickups();
    }
}
