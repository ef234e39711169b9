/// <summary>
/// Payload-free quest update signal with storeEvent off; ToString appends a space-led phrase.
/// </summary>
public class QuestUpdateEvent : GameEvent
{
    public QuestUpdateEvent()
    {
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + " update quests ";
    }
}
