/*
 * Using the keg queues its own removal and then three InventoryAddItemEvents, each carrying a new
 * HealthPotionItem, so one keg turns into three potions.
 */
using UnityEngine;

public class KegOHealthItem : InventoryItem
{
    public KegOHealthItem()
        : base(25, 70, TextManager.getTextManager().GetText("InvItemName_KegOHealth"), "textures/Bang", InventoryItemType.Physical )
	{
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_KegOHealth");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_KegOHealth");

        SetAllSpriteNumbers(19469);

        usable = true;
	}

    public override void UseItem()
    {
        // Removal is queued first, ahead of the three additions.
        EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));

        // Each event carries its own newly created potion.
        EventManager.AddEvent(new InventoryAddItemEvent(owner, new HealthPotionItem()));
        EventManager.AddEvent(new InventoryAddItemEvent(owner, new HealthPotionItem()));
        EventManager.AddEvent(new InventoryAddItemEvent(owner, new HealthPotionItem()));

        base.UseItem();
    }
}
