/*
 * When an enemy dies with a DropItem set, an ItemSpawnEvent is queued at its cell for that item.
 */
using UnityEngine;

public class EnemyDropHandler : GameEventHandler
{
	public EnemyDropHandler () : base (5)
    {
        typeList.Add(typeof(EnemyDeathEvent));
    }
    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        if (_event.enemy.DropItem != null)
        {
            EventManager.AddEvent(new ItemSpawnEvent(_event.enemy.ParentLevel, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), _event.enemy.DropItem));
        }
    }

}
