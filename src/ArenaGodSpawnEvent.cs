/// <summary>
/// Carries the QuestInteraction behind an arena god spawn, with storeEvent off; ToString appends
/// the shared arena-sign label.
/// </summary>
public class ArenaGodSpawnEvent : GameEvent
{
    public QuestInteraction item;

    public ArenaGodSpawnEvent(QuestInteraction _item)
    {
        item = _item;
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "naga arena sign ";
    }
}
