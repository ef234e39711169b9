/*
 * Carries a grid cell and a delay for the blood power on animation, and clears storeEvent.
 */
using UnityEngine;

public class AnimBloodPowerOnEvent : GameEvent
{
    public GridPos position;
    public float delay;

    public AnimBloodPowerOnEvent(GridPos _position, float _delay)
    {
        delay = _delay;
        position = _position;
        storeEvent = false;
    }
}
