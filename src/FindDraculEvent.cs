/// <summary>
/// Carries a QuestTrigger with storeEvent off; the ToString phrase begins with a space, unlike some
/// siblings.
/// </summary>
public class FindDraculEvent : GameEvent
{
    public QuestTrigger item;

    public FindDraculEvent(QuestTrigger _item)
    {
        item = _item;
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + " found Dracul ";
    }
}
