/// <summary>
/// Payload-free purchase signal with storeEvent turned off.
/// </summary>
public class MonsterShopBuyEvent : GameEvent
{
    public MonsterShopBuyEvent()
    {
        storeEvent = false;
    }
}
