/*
 * Carries a grid cell and a delay for the blink animation; the constructor copies both and clears
 * storeEvent.
 */
using UnityEngine;

/// <summary>
/// Blink animation
/// </summary>
public class AnimBlinkEvent : GameEvent
{
    public GridPos position;

    public float delay;

    public AnimBlinkEvent(GridPos _position, float _delay)
    {
        delay = _delay;
        position = _position;
        storeEvent = false;
    }
}
