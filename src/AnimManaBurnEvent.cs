/*
 * Carries a grid cell and a delay for the mana burn animation; the constructor copies both and
 * clears storeEvent.
 */
using UnityEngine;

/// <summary>
/// Mana burn animation
/// </summary>
public class AnimManaBurnEvent : GameEvent
{
    public GridPos position;

    public float delay;

    public AnimManaBurnEvent(GridPos _position, float _delay)
    {
        delay = _delay;
        position = _position;
        storeEvent = false;
    }
}
