/// <summary>
/// Carries a QuestInteraction with storeEvent turned off; ToString appends a fixed arena-sign label
/// to the base text.
/// </summary>
public class ArenaGodEvent : GameEvent
{
    public QuestInteraction item;

    public ArenaGodEvent(QuestInteraction _item)
    {
        item = _item;
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "naga arena sign ";
    }
}
