/// <summary>
/// Blacksmith slot that shows a template item set by a subclass and takes its name, description,
/// sprite, hue and default price from that item. During inventory generation it gives the player a
/// new item of the same type.
/// </summary>
public class BlackSmith_Item : OccupiedSlot
{
    public BlackSmith_Item()
    {
        listText = string.Empty;
        // -1 means no explicit price, so Cost falls back to the item's Value.
        cost = -1;
    }

    public override string ListText
    {
        get
        {
            return item.Name;
        }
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

    public override int Cost
    {
        get
        {
            // Example: cost -1 with item.Value 30 gives 30; setting Cost to 0 gives 0, because any
            // value above -1 wins.
            if (cost > -1)
            {
                return cost;
            }

            if (item != null)
            {
                return item.Value;
            }

            return 0;
        }
        set
        {
            cost = value;
        }
    }

    public override int GetSpriteNumber()
    {
        return item.SpriteNumber;
    }

    public override float GetHueShift()
    {
        return item.HueShift;
    }

    public override void InventoryGeneration()
    {
        // Builds the item from the template's type instead of handing over the template, then
        // copies the template's Value onto it.
        InventoryItem it = (InventoryItem)InstanceBuilder.Build(item.GetType());
        it.Value = item.Value;

        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), it));
    }
}
