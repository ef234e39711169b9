/*
 * Carries a grid cell and a delay for the retaliation animation; the constructor copies both and
 * clears storeEvent.
 */
using UnityEngine;

/// <summary>
/// Retaliation animation
/// </summary>
public class AnimRetaliateEvent : GameEvent
{
    public GridPos position;

    public float delay;

    public AnimRetaliateEvent(GridPos _position, float _delay)
    {
        delay = _delay;
        position = _position;
        storeEvent = false;
    }
}
