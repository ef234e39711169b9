/*
 * Using the wand swaps the game's current click handler for a SlayWandClickHandler. The new
 * handler is given both the handler it replaces and this item.
 */
using UnityEngine;

public class ArmourWandItem : InventoryItem
{
    public ArmourWandItem()
        : base(5, 10, TextManager.getTextManager().GetText("InvItemName_ArmourWand"), "textures/Bang", InventoryItemType.CharBonus | InventoryItemType.Physical)
	{
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_ArmourWand");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_ArmourWand");

        SetAllSpriteNumbers(9227);
        
        hueShift = 0.5f;

        usable = true;
	}

    /// <summary>
    /// Adds nothing beyond the base bookkeeping, which sets the owner and queues the pickup sound
    /// and codex entry.
    /// </summary>
    public override void AddedToInventory(PlayerObject _player)
    {
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        base.RemovedFromInventory(_player);
    }

    public override void UseItem()
    {
        // The old handler is looked up before it is removed so it can be handed to the
        // replacement.
        GameEventHandler oldClickHandler = EventManager.GetHandlerByType(typeof(ClickHandler));
        EventManager.RemoveHandler(oldClickHandler);
        EventManager.AddHandler(new SlayWandClickHandler(oldClickHandler, this));

        base.UseItem();
    }
}
