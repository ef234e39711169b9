/*
 * Each time the beard is added to an inventory, it queues an ExperienceEvent for the player with
 * the values 5 and 5. It has no use action.
 */
using UnityEngine;

public class FakeBeardItem : InventoryItem
{
    public FakeBeardItem()
        : base(10, -1, TextManager.getTextManager().GetText("InvItemName_FakeBeardItem"), "textures/Bang", InventoryItemType.Physical)
	{
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_FakeBeardItem");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_FakeBeardItem");

        SetAllSpriteNumbers(14340);
	}

    public override void AddedToInventory(PlayerObject _player)
    {
        // Queued before the base call queues the pickup sound and codex entry.
        EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 5, 5));
        base.AddedToInventory(_player);
    }
}
