/// <summary>
/// Carries the QuestInteraction of a river warning, with storeEvent off; ToString appends an
/// encounter phrase.
/// </summary>
public class DeepSwampEvent : GameEvent
{
    public QuestInteraction item;

    public DeepSwampEvent(QuestInteraction _item)
    {
        item = _item;
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "encountered naga realm warning ";
    }
}
