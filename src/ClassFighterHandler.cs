/*
 * Marks unrevealed enemies whose level is at or below the player's by placing an enemy indicator
 * on their cell. It checks when an enemy spawns, when one blinks to a new cell on the current
 * grid, and after each level-up.
 */
using UnityEngine;
using Archetypes;

public class ClassFighterHandler : GameEventHandler
{
	public ClassFighterHandler() : base(15)
	{
		typeList.Add(typeof(EnemySpawnEvent));
		typeList.Add(typeof(LevelUpEvent));
		typeList.Add(typeof(EnemyBlinkEvent));
	}

	#region Game Events

    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        if (!_event.parentLevel.IsRevealed(_event.gridX, _event.gridY) && _event.level <= GameManager.player.Level)
        {
            // The indicator is not stored; constructing it is the handler's only action.
            GenericEnemyIndicator indicator = new GenericEnemyIndicator(_event.parentLevel, _event.gridX, _event.gridY);
        }
    }


    public virtual void ProcessGameEvent(LevelUpEvent _event)
    {
        // Scans every cell of every grid level in GridStack. Only enemies exactly at the new
        // player level are marked here, since they are the ones that newly meet the spawn
        // handler's level test.
        foreach (GridLevel gl in GameManager.gridManager.GridStack)
        {
            for (int x = 0; x < gl.xBlocks; x++)
            {
                for (int y = 0; y < gl.yBlocks; y++)
                {
                    EnemyBase e = gl.GetEnemy(x, y);

                    if (e != null && e.Level == GameManager.player.Level && !gl.IsRevealed(x, y))
                    {
                        GenericEnemyIndicator indicator = new GenericEnemyIndicator(gl, x, y);
                    }
                }
            }
        }
    }

    public virtual void ProcessGameEvent(EnemyBlinkEvent _event)
    {
        if(_event.enemy.Level <= GameManager.player.Level)
        {
            GridLevel gl = GameManager.gridManager.CurrentGrid;

            if(!gl.IsRevealed(_event.gridPos.x, _event.gridPos.y))
            {
                GenericEnemyIndicator indicator = new GenericEnemyIndicator(gl, _event.gridPos.x, _event.gridPos.y);
            }
        }
    }

    

    #endregion

}
