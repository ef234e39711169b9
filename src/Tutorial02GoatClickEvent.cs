/*
 * Payload-free click signal from the second tutorial, with storeEvent turned off.
 */
using UnityEngine;

public class Tutorial02GoatClickEvent : GameEvent
{
    public Tutorial02GoatClickEvent()
    {
        storeEvent = false;
    }
}
