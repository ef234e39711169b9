/// <summary>
/// Carries the QuestTrigger of the second gravestone, with storeEvent turned off.
/// </summary>
public class GraveStoneReadEvent02 : GameEvent
{
    public QuestTrigger item;

    public GraveStoneReadEvent02(QuestTrigger _item)
    {
        item = _item;
        storeEvent = false;
    }
}
