/*
 * Using the keg queues its own removal and then three InventoryAddItemEvents, each carrying a new
 * ManaPotionItem, so one keg turns into three potions.
 */
using UnityEngine;

public class KegOManaItem : InventoryItem
{
    public KegOManaItem()
        : base(25, 70, TextManager.getTextManager().GetText("InvItemName_KegOMana"), "textures/Bang", InventoryItemType.Physical)
	{
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_KegOMana");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_KegOMana");

        SetAllSpriteNumbers(19470);

        usable = true;
	}

    public override void UseItem()
    {
        // Removal is queued first, ahead of the three additions.
        EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));

        // Each event carries its own newly created potion.
        EventManager.AddEvent(new InventoryAddItemEvent(owner, new ManaPotionItem()));
        EventManager.AddEvent(new InventoryAddItemEvent(owner, new ManaPotionItem()));
        EventManager.AddEvent(new InventoryAddItemEvent(owner, new ManaPotionItem()));

        base.UseItem();
    }
}
