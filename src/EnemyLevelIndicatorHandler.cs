using UnityEngine;

/// The handler that exists when an enemy is instantiated.  It changes the size of the level indicator when an enemy is moused over.
public class EnemyLevelIndicatorHandler : GameEventHandler
{
    EnemyBase enemy;

	/// <summary>
	/// Each enemy owns one of these handlers at priority 1.
	/// </summary>
	public EnemyLevelIndicatorHandler (EnemyBase _enemy) : base (1)
    {
        typeList.Add(typeof(MouseOverGridEvent));
        enemy = _enemy;
    }

    public virtual void ProcessGameEvent(MouseOverGridEvent _event)
    {
        if (enemy.GridPosX == _event.gridPos.x && enemy.GridPosY == _event.gridPos.y)
        {
            // The hovered enemy's indicator shrinks to 0.75; every other enemy's goes back to 1.
            enemy.LevelIndicator.transform.localScale = new Vector3(0.75f, 0.75f, 0.75f);
        }
        else
        {
            enemy.LevelIndicator.transform.localScale = new Vector3(1f, 1f, 1f);
        }
    }
}
