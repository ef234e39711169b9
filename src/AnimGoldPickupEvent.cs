/*
 * Carries a grid cell and a delay for the gold pickup animation; the constructor copies both and
 * clears storeEvent.
 */
using UnityEngine;

/// <summary>
/// Gold pickup animation
/// </summary>
public class AnimGoldPickupEvent : GameEvent
{
    public GridPos position;

    public float delay;

    public AnimGoldPickupEvent(GridPos _position, float _delay)
    {
        delay = _delay;
        position = _position;
        storeEvent = false;
    }
}
