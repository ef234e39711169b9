/// <summary>
/// Carries the QuestTrigger of a naga encounter, with storeEvent off; ToString appends a commander
/// phrase.
/// </summary>
public class FindNagaEvent : GameEvent
{
    public QuestTrigger item;

    public FindNagaEvent(QuestTrigger _item)
    {
        item = _item;
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "found the naga commander ";
    }
}
