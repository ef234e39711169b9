using System;
using UnityEngine;

/// <summary>
/// Whenever an enemy dies, or a VampireBoss blinks, every revealed vampire more than one tile from
/// the player is hidden again.
/// </summary>
[Serializable]
public class VampireCryptHandler : GameEventHandler
{
    public VampireCryptHandler() : base(5)
    {
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(EnemyBlinkEvent));
    }

    #region Private Helpers
    /// <summary>
    /// Loops through the given floor and partially conceals every revealed
    /// vampire that is not next to the player.
    /// </summary>
    /// <param name="grid">the grid to alter</param>
    private void ConcealVamps(GridLevel grid)
    {
        // Shop floors are skipped.
        if (grid.IsMainDungeon)  // Disable the effect inside the shop
        {
            for (int i = 0; i < grid.xBlocks; i++)
            {
                for (int j = 0; j < grid.yBlocks; j++)
                {
                    EnemyBase _en = grid.GetEnemy(i, j);
                    if (_en != null)
                    {
                        if (_en.GetType() == typeof(Vampire) || _en.GetType() == typeof(VampireBoss) || _en.GetType() == typeof(ViciousVampireBoss))
                        {
                            PlayerObject _player = GameManager.player;
                            // Chebyshev distance: vampires in the 3x3 block around the player stay
                            // visible, while a gap of 2 on either axis hides one.
                            if (Math.Abs(_player.GridPosX - i) >= 2 || Math.Abs(_player.GridPosY - j) >= 2)
                            {
                                // Only fully revealed tiles (level 2) are concealed, and only
                                // partly, so tiles that are already hidden are left alone.
                                if (grid.terrain[i, j].RevealLevel == 2)
                                {
                                    grid.PartiallyConcealGrid(i, j);
                                    EventManager.AddEvent(new AnimConcealEvent(new GridPos(i, j), 0.01f));
                                }
                            }
                        }
                    }
                }
            }
        }    
    }
    #endregion

    /// <summary>
    /// Entry point.
    /// 
    /// Process GameEvent of type EnemyDeathEvent.
    /// </summary>
    /// <param name="_event"></param>
    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        GridLevel _grid = _event.enemy.ParentLevel;
        ConcealVamps(_grid);
    }

    /// <summary>
    /// Entry point.
    /// 
    /// Process GameEvent of type EnemyBlinkEvent.
    /// </summary>
    /// <param name="_event"></param>
    public virtual void ProcessGameEvent(EnemyBlinkEvent _event)
    {
        if(_event.enemy.GetType() == typeof(VampireBoss))
        {
            GridLevel _grid = _event.enemy.ParentLevel;
            ConcealVamps(_grid);
        }
    }
}
