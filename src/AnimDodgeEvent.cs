/*
 * Carries a grid cell and a delay for the dodge animation; the constructor copies both and clears
 * storeEvent.
 */
using UnityEngine;

/// <summary>
/// Dodging animation
/// </summary>
public class AnimDodgeEvent : GameEvent
{
    public GridPos position;

    public float delay;

    public AnimDodgeEvent(GridPos _position, float _delay)
    {
        delay = _delay;
        position = _position;
        storeEvent = false;
    }
}
