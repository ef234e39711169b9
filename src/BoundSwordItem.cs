/*
 * While held, the sword raises the player's BonusDamagePercentage by 15. Removal lowers it by the
 * same 15, so pickup and drop cancel out.
 */
using UnityEngine;

public class BoundSwordItem : InventoryItem
{
    public BoundSwordItem()
        : base(14, -1, TextManager.getTextManager().GetText("InvItemName_BoundSword"), "textures/Bang", InventoryItemType.Physical)
	{
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_BoundSword");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_BoundSword");

        SetAllSpriteNumbers(9218);
	}

    public override void AddedToInventory(PlayerObject _player)
    {
        // Example: a player at 10 percent goes to 25 on pickup and back to 10 on removal.
        _player.BonusDamagePercentage += 15;        
        
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        _player.BonusDamagePercentage -= 15;

        base.RemovedFromInventory(_player);
    }
}
