/*
 * Carries a grid cell and a delay for the weaken animation; the constructor copies both and clears
 * storeEvent.
 */
using UnityEngine;

/// <summary>
/// Weaken animation
/// </summary>
public class AnimWeakenEvent : GameEvent
{
    public GridPos position;
    public float delay;

    public AnimWeakenEvent(GridPos _position, float _delay)
    {
        delay = _delay;
        position = _position;
        storeEvent = false;
    }
}
