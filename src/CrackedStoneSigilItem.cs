/*
 * Using the sigil grants the player piety and queues the sigil's removal from its owner's
 * inventory.
 */
using UnityEngine;

public class CrackedStoneSigilItem : InventoryItem
{
    public CrackedStoneSigilItem()
        : base(10, 40, TextManager.getTextManager().GetText("InvItemName_CrackedStoneSigil"), "textures/Bang", InventoryItemType.CharBonus | InventoryItemType.Poison )
	{
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_CrackedStoneSigil");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_CrackedStoneSigil");

        SetAllSpriteNumbers(19457);
        hueShift = 0.5f;
	}

    public override void UseItem()
    {
        // The amount is (int)(1.5f * 10), which evaluates to 15.
        EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, (int)(1.5f * 10)));
        // The piety event is queued before the removal, and both are already queued when
        // base.UseItem runs.
        EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));

        base.UseItem();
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
