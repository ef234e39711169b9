/*
 * Using the scroll raises the player's maximum mana by 1 and queues the scroll's removal. The gain
 * stays after removal because no override takes it back.
 */
using UnityEngine;

public class MysteraScrollItem : InventoryItem
{
    public MysteraScrollItem()
        : base(1, 30, TextManager.getTextManager().GetText("InvItemName_MysteraScroll"), "textures/Bang", InventoryItemType.CharBonus | InventoryItemType.Armour )
	{
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_MysteraScroll");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_MysteraScroll");

        SetAllSpriteNumbers(19459);
	}

    public override void UseItem()
    {
        // The maximum is written directly on the player, so it applies at once, and current mana
        // is left as it was.
        GameManager.player.ManaMax = GameManager.player.ManaMax + 1;
        EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {

        base.RemovedFromInventory(_player);
    }
}
