/*
 * Carries a grid cell and a delay for the poison animation; the constructor copies both and clears
 * storeEvent.
 */
using UnityEngine;

/// <summary>
/// Poison animation
/// </summary>
public class AnimPoisonEvent : GameEvent
{
    public GridPos position;

    public float delay;

    public AnimPoisonEvent(GridPos _position, float _delay)
    {
        delay = _delay;
        position = _position;
        storeEvent = false;
    }
}
