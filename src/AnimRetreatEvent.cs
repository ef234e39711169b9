/*
 * Carries a source and a destination grid cell plus a delay for the retreat animation; the
 * constructor copies all three and clears storeEvent.
 */
using UnityEngine;

/// <summary>
/// Retreat animation
/// </summary>
public class AnimRetreatEvent : GameEvent
{
    public GridPos fromPosition;
    public GridPos toPosition;

    public float delay;

    public AnimRetreatEvent(GridPos _fromPosition, GridPos _toPosition, float _delay)
    {
        delay = _delay;
        fromPosition = _fromPosition;
        toPosition = _toPosition;
        storeEvent = false;
    }
}
