/*
 * Payload-free click signal from the third tutorial, with storeEvent turned off.
 */
using UnityEngine;

public class Tutorial03GolemClickEvent : GameEvent
{
    public Tutorial03GolemClickEvent()
    {
        storeEvent = false;
    }
}
