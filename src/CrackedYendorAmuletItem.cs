/*
 * Using the amulet queues an ExperienceEvent for the player with the values 5 and 5 and takes the
 * amulet out of the inventory.
 */
using UnityEngine;

public class CrackedYendorAmuletItem : InventoryItem
{
    public CrackedYendorAmuletItem()
        : base(2, 10, TextManager.getTextManager().GetText("InvItemName_CrackedYendorAmulet"), "textures/Bang", InventoryItemType.Physical)
	{
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_CrackedYendorAmulet");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_CrackedYendorAmulet");
        
        hueShift = 0.2f;

        SetAllSpriteNumbers(9217);
	}

    public override void UseItem()
    {
        EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 5, 5));
        // The amulet is removed directly through the player's inventory inside this call, not
        // through a queued event.
        GameManager.player.Inventory.RemoveItem(this);

        base.UseItem();
    }
}
