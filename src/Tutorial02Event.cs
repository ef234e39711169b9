/// <summary>
/// Carries the QuestTrigger for the second tutorial's signs, with storeEvent off; ToString appends
/// a phrase.
/// </summary>
public class Tutorial02Event : GameEvent
{
    public QuestTrigger item;

    public Tutorial02Event(QuestTrigger _item)
    {
        item = _item;
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "read all the tutorial 02 signs ";
    }
}
