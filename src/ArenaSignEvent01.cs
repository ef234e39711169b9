/// <summary>
/// Carries the QuestInteraction of an arena sign, with storeEvent off; ToString appends a fixed
/// label straight after base text.
/// </summary>
public class ArenaSignEvent01 : GameEvent
{
    public QuestInteraction item;

    public ArenaSignEvent01(QuestInteraction _item)
    {
        item = _item;
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "naga arena sign ";
    }
}
