/*
 * The heart's conversion value starts at 33 and is raised to 100 once it enters an inventory.
 */
using UnityEngine;

public class CrackedSpiritHeartItem : InventoryItem
{
    public CrackedSpiritHeartItem()
        : base(1, 33, TextManager.getTextManager().GetText("InvItemName_CrackedSpirit"), "textures/Bang", InventoryItemType.Physical )
	{
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_CrackedSpirit");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_CrackedSpirit");

        SetAllSpriteNumbers(19466);
        hueShift = 0.5f;
	}

    public override void AddedToInventory(PlayerObject _player)
    {
        base.AddedToInventory(_player);
        // Set after the base call, and nothing here resets it, so it stays 100 after removal.
        conversionValue = 100;
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        base.RemovedFromInventory(_player);
    }
}
