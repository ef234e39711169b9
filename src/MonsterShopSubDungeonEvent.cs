/// <summary>
/// Carries the shop's QuestTrigger, with storeEvent turned off.
/// </summary>
public class MonsterShopSubDungeonEvent : GameEvent
{
    public QuestTrigger item;

    public MonsterShopSubDungeonEvent(QuestTrigger _item)
    {
        item = _item;
        storeEvent = false;
    }
}
