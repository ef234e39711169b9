/*
 * Kills a GenericEnemyIndicator when a RevealEvent hits its cell on its grid, when an enemy dies
 * on that cell, or when an enemy blinks away from it. PartiallyRevealEvent is registered but does
 * nothing.
 */
using UnityEngine;

/// Handles events that would kill a GenericEnemyIndicator
public class GenericEnemyIndicatorRevealHandler : GameEventHandler
{
    protected GenericEnemyIndicator indicator;

	/// <summary>
	/// Uses the parameterless base constructor, so priority is 0.
	/// </summary>
	public GenericEnemyIndicatorRevealHandler (GenericEnemyIndicator _indicator)
    {
        indicator = _indicator;
        typeList.Add(typeof(RevealEvent));
        typeList.Add(typeof(PartiallyRevealEvent));
        typeList.Add(typeof(EnemyBlinkEvent));
        typeList.Add(typeof(EnemyDeathEvent));
    }

    public virtual void ProcessGameEvent(RevealEvent _event)
    {
        if (_event.grid == indicator.ParentLevel && _event.xGridPos == indicator.GridPosX && _event.yGridPos == indicator.GridPosY)
        {
            indicator.Kill();
        }
    }

    public virtual void ProcessGameEvent(PartiallyRevealEvent _event)
    {
    }

    public virtual void ProcessGameEvent(EnemyBlinkEvent _event)
    {
        // Compares only coordinates, not the grid, unlike the reveal and death checks.
        if (_event.oldGridPos.x == indicator.GridPosX && _event.oldGridPos.y == indicator.GridPosY)
        {
            indicator.Kill();
        }
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        if (_event.enemy.ParentLevel == indicator.ParentLevel && _event.enemy.GridPosX == indicator.GridPosX && _event.enemy.GridPosY == indicator.GridPosY)
        {
            indicator.Kill();
        }
    }
}
