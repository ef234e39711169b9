/// <summary>
/// Carries the selected potion item and the shop it belongs to. The constructor takes the potion
/// first, and storeEvent is set to false.
/// </summary>
public class PotionShopSelectEvent : GameEvent
{
    public PotionShopInteraction shop;
    public InventoryItem potion;

    public PotionShopSelectEvent(InventoryItem _potion, PotionShopInteraction _shop)
    {
        shop = _shop;
        potion = _potion;
        storeEvent = false;
    }
}
