/*
 * Carries a puzzle's QuestTrigger; storeEvent is left at GameEvent's default.
 */
using UnityEngine;

public class JehoraPuzzleEvent : GameEvent
{
    public QuestTrigger item;

    public JehoraPuzzleEvent(QuestTrigger _item)
    {
        item = _item;
    }
}
