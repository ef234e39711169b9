/*
 * Carries a grid cell and a delay for the failed cast animation; the constructor also clears
 * storeEvent.
 */
using UnityEngine;

/// <summary>
/// Failed cast animation
/// </summary>
public class AnimCastFailEvent : GameEvent
{
    public GridPos position;

    public float delay;

    public AnimCastFailEvent(GridPos _position, float _delay)
    {
        delay = _delay;
        position = _position;
        storeEvent = false;
    }
}
