/*
 * Eating the meat adds 1 to HealthBonus and raises HealthMax by the player's level. It then queues
 * a poison attempt on the player and queues the meat's removal.
 */
using UnityEngine;

public class MeatItem : InventoryItem
{
    public MeatItem()
        : base(18, 20, TextManager.getTextManager().GetText("InvItemName_MeatItem"), "textures/Bang", InventoryItemType.Physical)
	{
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_MeatItem");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_MeatItem");

        SetAllSpriteNumbers(14338);
	}

    public override void UseItem()
    {
        GameManager.player.HealthBonus += 1;
        // Example: a level 4 player with HealthMax 20 goes to 24, and current health is not
        // changed here.
        GameManager.player.HealthMax += ( GameManager.player.Level );

        EventManager.AddEvent(new PlayerTryPoisonEvent(GameManager.player, null));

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
