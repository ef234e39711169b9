/*
 * Carries the QuestTrigger that ends the guardian encounter, with storeEvent off; ToString shares
 * its phrase with the start and potion events.
 */
using UnityEngine;

public class FindGlowingGuardianEndEvent : GameEvent
{
    public QuestTrigger item;

    public FindGlowingGuardianEndEvent(QuestTrigger _item)
    {
        item = _item;
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "found Glwoing Guardian ";
    }
}
