/// <summary>
/// Carries the QuestTrigger of the gravestone read, with storeEvent turned off.
/// </summary>
public class GraveStoneReadEvent01 : GameEvent
{
    public QuestTrigger item;

    public GraveStoneReadEvent01(QuestTrigger _item)
    {
        item = _item;
        storeEvent = false;
    }
}
