/*
 * Carries a grid cell and a delay for the healing animation, and the constructor clears
 * storeEvent.
 */
using UnityEngine;

/// <summary>
/// Healing animation
/// </summary>
public class AnimHealEvent : GameEvent
{
    public GridPos position;

    public float delay;

    public AnimHealEvent(GridPos _position, float _delay)
    {
        delay = _delay;
        position = _position;
        storeEvent = false;
    }
}
