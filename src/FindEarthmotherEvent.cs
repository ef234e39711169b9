/// <summary>
/// Carries the QuestTrigger where this character was found, with storeEvent off; ToString adds a
/// space-led phrase.
/// </summary>
public class FindEarthmotherEvent : GameEvent
{
    public QuestTrigger item;

    public FindEarthmotherEvent(QuestTrigger _item)
    {
        item = _item;
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + " found Earthmother ";
    }
}
