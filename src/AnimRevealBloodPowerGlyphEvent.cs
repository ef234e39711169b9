/*
 * Carries a grid cell and a delay for revealing a blood power glyph, and clears storeEvent.
 */
using UnityEngine;

public class AnimRevealBloodPowerGlyphEvent : GameEvent
{
    public GridPos position;
    public float delay;

    public AnimRevealBloodPowerGlyphEvent(GridPos _position, float _delay)
    {
        delay = _delay;
        position = _position;
        storeEvent = false;
    }
}
