/// <summary>
/// Carries the potion-shop interaction for a new panel, with storeEvent set to false.
/// </summary>
public class UIAddPotionShopPanel : GameEvent
{
    public PotionShopInteraction shop;

    public UIAddPotionShopPanel(PotionShopInteraction _shop)
    {
        shop = _shop;
        storeEvent = false;
    }
}
