/// <summary>
/// Carries a QuestTrigger rather than a QuestInteraction, with storeEvent off; ToString adds the
/// arena-sign label.
/// </summary>
public class ArenaStartEvent01 : GameEvent
{
    public QuestTrigger item;

    public ArenaStartEvent01(QuestTrigger _item)
    {
        item = _item;
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "naga arena sign ";
    }
}
