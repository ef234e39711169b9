/*
 * When a dying enemy carries a drop item, that item's value is raised by half, e.g. 10 becomes 15;
 * enemies with no drop are skipped.
 */
using UnityEngine;

public class BossBetHandler : GameEventHandler
{
    public BossBetHandler() : base( 1 )
    {
        this.typeList.Add( typeof ( EnemyDeathEvent ) );
    }

    public virtual void ProcessGameEvent( EnemyDeathEvent _event )
    {
        // Only drops of the Physical item type are changed.
        if ( _event.enemy.DropItem != null && ( _event.enemy.DropItem.ItemType & InventoryItemType.Physical ) > 0 )
        {
            _event.enemy.DropItem.Value = _event.enemy.DropItem.Value + ( _event.enemy.DropItem.Value / 2 );
        }
    }
}
