/*
 * Key-type item flagged Lockerable. Using it queues an ExperienceEvent for the player with the
 * values 50 and 50, then removes the item from the player's inventory directly, before base
 * UseItem runs and before the experience event is processed.
 */
using UnityEngine;

public class YendorAmuletItem : InventoryItem
{

    public YendorAmuletItem()
        : base(45, 100, TextManager.getTextManager().GetText("InvItemName_YendorAmulet"), "textures/Bang", InventoryItemType.key)
    {
        itemType |= InventoryItemType.Lockerable;

        description = TextManager.getTextManager().GetText("InvItemDescription_YendorAmulet");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_YendorAmulet");
        hueShift = 0.2f;
        SetAllSpriteNumbers(9217);
    }

    public override void UseItem()
    {
        EventManager.AddEvent(new ExperienceEvent(GameManager.player,null, 50, 50));

        GameManager.player.Inventory.RemoveItem(this);
        base.UseItem();
    }
}
