/*
 * Adds a lore entry to the codex at most once per handler. This happens when the player moves on
 * the handler's grid either onto any tile holding a SignpostInteraction pickup or onto the stored
 * position.
 */
using UnityEngine;

public class LoreHandler : GameEventHandler
{
    /// <summary>
    /// The grid, position and lore text are fixed at construction; only triggered changes
    /// afterwards.
    /// </summary>
    GridLevel grid;
    GridPos pos;
    bool triggered = false;
    string lore;

    public LoreHandler(GridLevel _grid, GridPos _pos, string _lore) 
        : base((int)GameEventPriority.event_priority_high)
    {
        pos = _pos;
        grid = _grid;
        lore = _lore;
        typeList.Add(typeof(MoveEvent));
    }

    public virtual void ProcessGameEvent(MoveEvent _event)
    {
        // Moves on other grids are ignored, even though the handler stays registered.
        if( GameManager.gridManager.CurrentGrid == grid )
        {
            bool triggerLore = false;

            // check for sign on this tile
            if( grid.HasPickups( _event.xGridPos, _event.yGridPos ) )
            {
                foreach( PickupBase p in grid.GetPickupList( _event.xGridPos, _event.yGridPos ) )
                {
                    // This is an exact type match, so subclasses of SignpostInteraction do not
                    // count. Any signpost on the grid triggers the entry, not only one at pos.
                    if( p.GetType() == typeof(SignpostInteraction) )
                    {
                        triggerLore = true;
                    }
                }
            }

            if( triggerLore  || ( pos.x == _event.xGridPos && pos.y == _event.yGridPos ) )
            {
                // Guards the single codex entry; later matches do nothing.
                if( !triggered )
                {
                    triggered = true;
                    EventManager.AddEvent( new CodexAddLoreEntryEvent( lore ) );
                }
            }
        }
    }
}
