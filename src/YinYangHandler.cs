/*
 * Drives the twin fight on one grid. From the second attack after the last death, each AttackEvent
 * respawns whichever of Yin and Yang is missing at its fixed spot, (1,9) or (9,1). When an enemy
 * dies and neither twin remains, the swords are spawned at those spots, but only if the last
 * attack respawned nothing. hitCounter and allDead carry state from the attack handler to the
 * death handler.
 */
using UnityEngine;

// gimmick for end of game subdungeon
public class YinYangHandler : GameEventHandler
{
    GridLevel grid;
    /// <summary>
    /// Counts attacks on this grid since the last death there; a respawn needs at least two.
    /// </summary>
    int hitCounter = 0;
    /// <summary>
    /// True unless the latest attack respawned a twin. It starts true so that a death before any
    /// attack can still give the reward.
    /// </summary>
    bool allDead = true;

    public YinYangHandler(GridLevel _grid) 
        : base((int)GameEventPriority.event_priority_high)
    {
        grid = _grid;
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(AttackEvent));
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        // Deaths on other grids neither reset the counter nor give the reward.
        if( GameManager.gridManager.CurrentGrid == grid )
        {
            bool twinRemains = false;

            // reset hit counter
            hitCounter = 0;

            // let the final action happen
            for (int xPos = 0; xPos < grid.xBlocks; xPos++)
            {
                for (int yPos = 0; yPos < grid.yBlocks; yPos++)
                {
                    if( grid.IsEnemy( xPos, yPos ) )
                    {
                        if( grid.GetEnemy( xPos, yPos ).GetType() == typeof( Yin ) || grid.GetEnemy( xPos, yPos ).GetType() == typeof( Yang ) )
                        {
                            twinRemains = true;
                            // Leaves only the y loop; the check below ends the x loop as well.
                            break;
                        }
                    }
                }

                if( twinRemains )
                {
                    break;
                }
            }

            // Example: Yin dies (counter 0), one attack follows (counter 1, no respawn, allDead
            // true), then Yang dies. No twin is found and the swords appear. Two attacks between
            // the deaths would respawn Yin instead.
            if( !twinRemains && allDead )
            {
                // no more confrontation, final decisions
                EventManager.AddEvent( new ItemSpawnEvent( grid, new GridPos( 1, 9 ), new YinSwordItem()));
                EventManager.AddEvent( new ItemSpawnEvent( grid, new GridPos( 9, 1 ), new YangSwordItem()));
                EventManager.AddEvent( new AnimCastFailEvent( new GridPos( 1, 9 ), 0.01f ) );
                EventManager.AddEvent( new AnimCastFailEvent( new GridPos( 9, 1 ), 0.01f ) );
                EventManager.AddEvent( new AudioDebuffEvent( 0.01f ) );
            }
        }
    }

    public virtual void ProcessGameEvent(AttackEvent _event)
    {
        if( GameManager.gridManager.CurrentGrid == grid )
        {
            // reset
            allDead = true;
            
            hitCounter++;

            // The first attack after a death never respawns; a hitCounter of 2 or more does.
            if( hitCounter > 1 )
            {
                Yin yin = null;
                Yang yang = null;

                for (int xPos = 0; xPos < grid.xBlocks; xPos++)
                {
                    for (int yPos = 0; yPos < grid.yBlocks; yPos++)
                    {
                        if( grid.IsEnemy( xPos, yPos ) )
                        {
                            if( grid.GetEnemy( xPos, yPos ).GetType() == typeof( Yin ) )
                            {
                                yin = grid.GetEnemy( xPos, yPos ) as Yin;
                            }
                            if( grid.GetEnemy( xPos, yPos ).GetType() == typeof( Yang ) )
                            {
                                yang = grid.GetEnemy( xPos, yPos ) as Yang;
                            }
                        }
                    }
                }

                // respawn whichever one is missing
                if( yin == null )
                {
                    // The wall at the spawn spot is removed before the twin is queued there.
                    EventManager.AddEvent( new WallRemoveEvent( grid, new GridPos( 1,9 ) ) );
                    // The second spawn argument is 7 for both twins.
                    EventManager.AddEvent( new EnemySpawnEvent( typeof( Yin ),  7, grid, new GridPos( 1,9 ) ) );
                    EventManager.AddEvent( new AnimLevelUpEvent( 1,9, 0.01f ) );
                    allDead = false;
                }
                if( yang == null )
                {
                    EventManager.AddEvent( new WallRemoveEvent( grid, new GridPos( 9,1 ) ) );
                    EventManager.AddEvent( new EnemySpawnEvent( typeof( Yang ),  7, grid, new GridPos( 9,1 ) ) );
                    EventManager.AddEvent( new AnimLevelUpEvent( 9,1, 0.01f ) );
                    allDead = false;
                }
            }
        }
    }
}
