/// <summary>
/// Carries the QuestTrigger where this character was found, with storeEvent off; ToString appends a
/// phrase.
/// </summary>
public class FindMysteraEvent : GameEvent
{
    public QuestTrigger item;

    public FindMysteraEvent(QuestTrigger _item)
    {
        item = _item;
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "found Mystera ";
    }
}
