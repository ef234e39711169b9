/*
 * Carries a source and a destination grid cell plus a delay for the teleport animation; the
 * constructor copies all three and clears storeEvent.
 */
using UnityEngine;

/// <summary>
/// Teleport animation
/// </summary>
public class AnimTeleportEvent : GameEvent
{
    public GridPos fromPosition;
    public GridPos toPosition;

    public float delay;

    public AnimTeleportEvent(GridPos _fromPosition, GridPos _toPosition, float _delay)
    {
        delay = _delay;
        fromPosition = _fromPosition;
        toPosition = _toPosition;
        storeEvent = false;
    }
}
