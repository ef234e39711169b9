/*
 * Payload-free click signal from the first tutorial, with storeEvent turned off.
 */
using UnityEngine;

public class Tutorial01MeatManClickEvent : GameEvent
{
    public Tutorial01MeatManClickEvent()
    {
        storeEvent = false;
    }
}
