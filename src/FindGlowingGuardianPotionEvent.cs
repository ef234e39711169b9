/*
 * Payload-free potion step of the guardian encounter with storeEvent off; ToString shares the
 * guardian phrase.
 */
using UnityEngine;

public class FindGlowingGuardianPotionEvent : GameEvent
{
    public FindGlowingGuardianPotionEvent()
    {
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "found Glwoing Guardian ";
    }
}
