/*
 * Payload-free arena ball-hit signal with storeEvent turned off.
 */
using UnityEngine;

public class HitBallArenaEvent : GameEvent
{
    public HitBallArenaEvent()
    {
        storeEvent = false;
    }
}
