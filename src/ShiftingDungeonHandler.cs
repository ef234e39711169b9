/*
 * Reshapes the shifting maze and keeps it changing. ShiftingDungeonEvent opens about half of the
 * grid's destructible wall tiles and records each opened position in walls. Each later non-boss
 * death in the main dungeon tries to close up to five of those recorded openings and removes them
 * from the list. Every changed tile and its neighbours are flagged Dirty before the tileset is
 * reapplied. Separately, each blink of the ChangelingBoss swaps its special effects for a random
 * new set.
 */
using UnityEngine;
using System.Collections.Generic;

// create and break down doors in the shifting maze as things die
public class ShiftingDungeonHandler : GameEventHandler
{
    /// <summary>
    /// Positions opened by the shifting event and not yet restored. The list is filled in
    /// ShiftingDungeonEvent and drained in EnemyDeathEvent.
    /// </summary>
    List<GridPos> walls = new List<GridPos>();

    public ShiftingDungeonHandler() 
        : base((int)GameEventPriority.event_priority_default)
    {
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(ShiftingDungeonEvent));
        typeList.Add(typeof(EnemyBlinkEvent));

        walls = new List<GridPos>();
    }
        
    /// <summary>
    /// Only an enemy of exact type ChangelingBoss is affected. All seven effects it can receive
    /// here are removed first, so each blink adds one of the six base effects plus, on a coin flip,
    /// MagicDamageEffect.
    /// </summary>
    public virtual void ProcessGameEvent(EnemyBlinkEvent _event)
    {
        // only affect the chosen one
        if (_event.enemy.GetType() == typeof(ChangelingBoss) )
        {
            // get rid of the last effect
            if (_event.enemy.Effects.CheckEffect(typeof(DeathGazeStrikeEffect)))
            {
                _event.enemy.Effects.RemoveEffect(typeof(DeathGazeStrikeEffect));
            }
            if (_event.enemy.Effects.CheckEffect(typeof(PoisonStrikeEffect)))
            {
                _event.enemy.Effects.RemoveEffect(typeof(PoisonStrikeEffect));
            }
            if (_event.enemy.Effects.CheckEffect(typeof(MagicRetaliationEffect)))
            {
                _event.enemy.Effects.RemoveEffect(typeof(MagicRetaliationEffect));
            }
            if (_event.enemy.Effects.CheckEffect(typeof(UndeadEffect)))
            {
                _event.enemy.Effects.RemoveEffect(typeof(UndeadEffect));
            }
            if (_event.enemy.Effects.CheckEffect(typeof(CurseStrikeEffect)))
            {
                _event.enemy.Effects.RemoveEffect(typeof(CurseStrikeEffect));
            }
            if (_event.enemy.Effects.CheckEffect(typeof(PhysicalResistEffect)))
            {
                _event.enemy.Effects.RemoveEffect(typeof(PhysicalResistEffect));
            }
            if (_event.enemy.Effects.CheckEffect(typeof(MagicDamageEffect)))
            {
                _event.enemy.Effects.RemoveEffect(typeof(MagicDamageEffect));
            }

            // Random.Range with integer bounds excludes the maximum, so rand runs from 0 to 5 and
            // each case below is equally likely.
            int rand = UnityEngine.Random.Range(0, 6);
            switch(rand)
            {
                case 0:
                    // The two effects that need constructor values are added as instances; the
                    // rest are added by type.
                    _event.enemy.Effects.AddEffectInstance(typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect(_event.enemy.Effects, 1f));
                break;
                case 1:
                    _event.enemy.Effects.AddEffect(typeof(PoisonStrikeEffect));
                    break;
                case 2:
                    _event.enemy.Effects.AddEffect(typeof(MagicRetaliationEffect));
                break;
                case 3:
                    _event.enemy.Effects.AddEffect(typeof(UndeadEffect));
                break;
                case 4:
                    _event.enemy.Effects.AddEffect(typeof(CurseStrikeEffect));
                break;
                case 5:
                    _event.enemy.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_event.enemy.Effects, 80f, 100));
                    break;
            }

            // extra effect
            rand = UnityEngine.Random.Range(0, 2);
            // Range(0, 2) gives 0 or 1, so MagicDamageEffect is added half the time.
            switch(rand)
            {
                case 0:
                    _event.enemy.Effects.AddEffect(typeof(MagicDamageEffect));
                break;
            }
        }

    }

    // this might not create a maze but it generates a nice, walled shape
    public virtual void ProcessGameEvent(ShiftingDungeonEvent _event)
    {
        // Counts destructible tiles seen so far. It is not reset between columns or by non-wall
        // tiles, only after a second wall, so destructible tiles are opened and kept alternately
        // in column-major order. For example, walls at y 2, 3, 4 and 5 in one column open 2 and 4
        // and keep 3 and 5.
        int yWallBlocks = 0;

        for (int xPos = 0; xPos < _event.grid.xBlocks; xPos++)
        {
            for (int yPos = 0; yPos < _event.grid.yBlocks; yPos++)
            {
                // look for wall tiles
                if ((_event.grid.terrain[xPos, yPos].Flags & GridFlags.Destructible) > 0)
                {
                    yWallBlocks++;
                    // if it's the only one in the stretch, make it passable
                    if (yWallBlocks == 1)                        
                    {
                        walls.Add(new GridPos( xPos, yPos ));
                        // Clears Destructible, then sets Passable, on the position just added to
                        // walls.
                        _event.grid.SetGridFlags( walls[walls.Count-1], ( _event.grid.terrain[walls[walls.Count-1].x,walls[walls.Count-1].y].Flags & ~GridFlags.Destructible) );
                        _event.grid.SetGridFlags( walls[walls.Count-1], ( _event.grid.terrain[walls[walls.Count-1].x,walls[walls.Count-1].y].Flags | GridFlags.Passable) );
                        
                        // make the surrounding tiles dirty
                        for (int probe_x = xPos-1; probe_x < xPos+2; probe_x++)
                        {
                            for (int probe_y = yPos-1; probe_y < yPos+2; probe_y++)
                            {
                                // The bounds check keeps the 3x3 neighbourhood inside the grid at
                                // edges and corners. For example, a wall at (0,0) marks only
                                // (0,0), (0,1), (1,0) and (1,1).
                                if( probe_x >= 0 && probe_x < _event.grid.xBlocks && probe_y >= 0 && probe_y < _event.grid.yBlocks )
                                {
                                    _event.grid.SetGridFlags( new GridPos( probe_x, probe_y ), (_event.grid.terrain[probe_x, probe_y].Flags | GridFlags.Dirty) );
                                }
                            }
                        }
                    }
                    else 
                    {
                        // already got one of these walls, we'll be clearing a bit more often than not
                        yWallBlocks = 0;
                    }
                }
            }
        }

        // Called once after the whole scan rather than for each changed tile.
        _event.grid.Tileset.ReApplyTo(_event.grid);
        Debug.Log( "Shifting dungeon processed" );
    }

    // calculate distance betwen two points
    protected float CheckDistance( GridPos g1, GridPos g2 )
    {
        // Euclidean distance between tile positions; for example, (0,0) and (3,4) give 5. The
        // squared sum is computed in integers before the cast.
        return Mathf.Sqrt( (float)((g1.x - g2.x)*(g1.x-g2.x) + (g1.y-g2.y)*(g1.y-g2.y)));
    }

    // rebuild cleared walls at random, as long as they aren't occupied
    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        // Bosses and deaths outside the main dungeon leave the maze unchanged.
        if (!_event.enemy.IsBoss && _event.enemy.ParentLevel.IsMainDungeon) {
            GridLevel grid = _event.enemy.ParentLevel;

            // try 5 times
            for (int iteration = 0; iteration < 5; iteration++) {
                // Each of the five attempts picks a random recorded opening, so up to five walls
                // close per death. A pick on a tile that disallows items or holds the player is
                // skipped and uses up that attempt.
                if (walls.Count > 0) {
                    int wallNum = UnityEngine.Random.Range(0, walls.Count);
                    if (grid.AllowsItems(walls[wallNum].x, walls[wallNum].y) &&
                        !grid.IsPlayer(walls[wallNum].x, walls[wallNum].y)) {
                        // restore the wall
                        grid.SetGridFlags(walls[wallNum], (grid.terrain[walls[wallNum].x, walls[wallNum].y].Flags & ~GridFlags.Passable));
                        // Reverses the opening: Passable is cleared, Destructible is set, and then
                        // the 3x3 neighbourhood is marked Dirty as in the shifting pass.
                        grid.SetGridFlags(walls[wallNum], (grid.terrain[walls[wallNum].x, walls[wallNum].y].Flags | GridFlags.Destructible));
                        for (int xPos = walls[wallNum].x - 1; xPos < walls[wallNum].x + 2; xPos++) {
                            for (int yPos = walls[wallNum].y - 1; yPos < walls[wallNum].y + 2; yPos++) {
                                if (xPos >= 0 && xPos < grid.xBlocks && yPos >= 0 && yPos < grid.yBlocks) {
                                    grid.SetGridFlags(new GridPos(xPos, yPos), (grid.terrain[xPos, yPos].Flags | GridFlags.Dirty));
                                }
                            }
                        }

                        // Removing the entry stops the same wall from being picked again unless
                        // another shifting event records it.
                        walls.RemoveAt(wallNum);
                    }
                }
            }
            // Reapplied after every qualifying death, even if no attempt changed a tile.
            grid.Tileset.ReApplyTo(grid);
        }
    }
}
