/// <summary>
/// Carries the QuestTrigger for the fountain, with storeEvent turned off.
/// </summary>
public class BloodFountainEvent : GameEvent
{
    public QuestTrigger item;

    public BloodFountainEvent(QuestTrigger _item)
    {
        item = _item;
        storeEvent = false;
    }
}
