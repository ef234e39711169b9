/*
 * Carries a delay but no position for the god anger animation.
 */
using UnityEngine;

public class AnimGodAngerEvent : GameEvent
{
    public float delay;

    public AnimGodAngerEvent(float _delay)
    {

        delay = _delay;
        storeEvent = false;       
    }
}
