/// <summary>
/// Carries the QuestTrigger where this character was found, with storeEvent off; ToString adds a
/// space-led phrase.
/// </summary>
public class FindPactmakerEvent : GameEvent
{
    public QuestTrigger item;

    public FindPactmakerEvent(QuestTrigger _item)
    {
        item = _item;
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + " found Pactmaker ";
    }
}
