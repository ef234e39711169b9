/// <summary>
/// Bazaar slot priced at 5 and not freeable, built around one ShopSummonItem. That item supplies
/// the slot's name, tooltip and sprite, and the same item is added to the player's inventory during
/// pickup generation.
/// </summary>
public class Bazaar_SummonShop : OccupiedSlot
{
    public Bazaar_SummonShop()
    {
        item = new ShopSummonItem();
        listText = item.Name;
        cost = 5;
        freeable = false;
    }

    public override string ToolTip
    {
        get
        {
            if (item != null)
            {
                return item.Description;
            }

            return string.Empty;
        }
    }

    public override int GetSpriteNumber()
    {
        return item.SpriteNumber;
    }

    public override void PickupGeneration(DungeonBuilderBase _builder)
    {
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
    }
}
