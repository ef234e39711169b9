/*
 * Carries the QuestTrigger that starts the guardian encounter, with storeEvent turned off;
 * ToString uses the same phrase as the end and potion events.
 */
using UnityEngine;

public class FindGlowingGuardianStartEvent : GameEvent
{
    public QuestTrigger item;

    public FindGlowingGuardianStartEvent(QuestTrigger _item)
    {
        item = _item;
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "found Glwoing Guardian ";
    }
}
