/*
 * Springs a zombie trap on one grid. Each gold pickup there shows a groan bubble and queues a
 * Zombie spawn with a conceal animation at every stored position, passing the player's level.
 * Every enemy spawn on the grid then partially conceals the tile it lands on.
 */
using UnityEngine;
using System.Collections.Generic;

// spawn some zombies
public class ZombieTrapHandler : GameEventHandler
{
    GridLevel grid;
    /// <summary>
    /// Must hold at least one position, since the groan bubble is placed at the first.
    /// </summary>
    List<GridPos>spawnPositions;

    public ZombieTrapHandler(GridLevel _grid, List<GridPos> _spawnPositions) 
        : base((int)GameEventPriority.event_priority_high)
    {
        grid = _grid;
        spawnPositions = _spawnPositions;
        typeList.Add(typeof(GoldPickupEvent));
        typeList.Add(typeof(EnemySpawnEvent));
    }

    public virtual void ProcessGameEvent(GoldPickupEvent _event)
    {
        // Not limited to once, so every gold pickup on this grid spawns another wave.
        if( GameManager.gridManager.CurrentGrid == grid )
        {
            SpeechBubblePanel.CreateNew( TextManager.getTextManager().GetText("SubDungeonSign_ZombieTrap_Groan"), (SpriteBase)null, ImageAlign.left, SpeechBubblePanel.ConvertGridPos( GameManager.gridManager.CurrentGrid, spawnPositions[0].x, spawnPositions[0].y ), SpeechBubbleAlign.none, SpeechBubbleType.speech );

            foreach( GridPos spawnPos in spawnPositions )
            {
                EventManager.AddEvent(new EnemySpawnEvent(typeof(Zombie), GameManager.player.Level, grid, spawnPos));
                EventManager.AddEvent(new AnimConcealEvent(spawnPos, 0.01f));
            }
        }
    }

    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        // Reacts to any enemy spawned on this grid, not only zombies.
        if( _event.parentLevel == grid )
        {
            // Out-of-range coordinates are skipped rather than passed to PartiallyConcealGrid.
            if( _event.gridX >= 0 && _event.gridX < grid.xBlocks )
            {
                if( _event.gridY >= 0 && _event.gridY < grid.yBlocks )
                {
                    // conceal the tile underneath the enemy
                    grid.PartiallyConcealGrid(_event.gridX, _event.gridY);
                }
            }
        }
    }
}
