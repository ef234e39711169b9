/*
 * Gives DeathProtectionEffect to lower-level enemies across every grid in the grid stack.
 */
using UnityEngine;

/// <summary>
/// Constructed with 10 passed to the base handler. Applies the protection after each level-up or
/// level change.
/// </summary>
public class TikkiProtectionHandler : GameEventHandler {
    public TikkiProtectionHandler() :
        base( 10 ) {
        typeList.Add( typeof( LevelUpEvent ) );
        typeList.Add( typeof( ChangeLevelNumberEvent ) );
    }

    /// <summary>
    /// Scans every cell of every grid in GridStack. It skips enemies at or above the player's
    /// level, enemies of types derived from PlantBase, and enemies already protected, so rerunning
    /// never adds the effect twice. Example: with the player at level 5, a level-4 enemy is
    /// protected and a level-5 one is not.
    /// </summary>
    private void ApplyProtection() {
        foreach ( GridLevel grid in GameManager.gridManager.GridStack ) {
            for ( int xpos = 0; xpos < grid.xBlocks; ++xpos ) {
                for ( int ypos = 0; ypos < grid.yBlocks; ++ypos ) {
                    EnemyBase enemy = grid.GetEnemy( xpos, ypos );
                    if ( enemy != null
                        && enemy.Level < GameManager.player.Level
                        && !enemy.GetType().IsSubclassOf( typeof( PlantBase ) )
                        && !enemy.Effects.CheckEffect( typeof( DeathProtectionEffect ) ) ) {
                        enemy.Effects.AddEffect( typeof( DeathProtectionEffect ) );
                    }
                }
            }
        }
    }

    public virtual void ProcessGameEvent( LevelUpEvent _event ) {
        ApplyProtection();
    }

    public virtual void ProcessGameEvent( ChangeLevelNumberEvent _event ) {
        ApplyProtection();
    }
}
