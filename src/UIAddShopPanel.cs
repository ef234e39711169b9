/// <summary>
/// Carries the shop interaction for a new panel, with storeEvent set to false.
/// </summary>
public class UIAddShopPanel : GameEvent
{
    public ShopInteraction shop;

    public UIAddShopPanel(ShopInteraction _shop)
    {
        shop = _shop;
        storeEvent = false;
    }
}
