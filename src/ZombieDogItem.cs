/*
 * Key-type, Lockerable item that adds 10 to the holder's BonusDamagePercentage while it is in the
 * inventory and subtracts 10 when it leaves. Using it registers a ZombieDogHandler bound to this
 * item, then queues an audio event and an InventoryRemoveItemEvent for the owner.
 */
using UnityEngine;

public class ZombieDogItem : InventoryItem
{
    private ZombieDogHandler handler;

    public ZombieDogItem()
        : base(1, 0, TextManager.getTextManager().GetText("InvItemName_ZombieDog"), "textures/Bang", InventoryItemType.key)
    {
        itemType |= InventoryItemType.Lockerable;

        description = TextManager.getTextManager().GetText("InvItemDescription_ZombieDog");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_ZombieDog");
        SetAllSpriteNumbers(25601);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        // The matching subtraction in RemovedFromInventory keeps the bonus balanced; two copies
        // held at once stack to +20.
        _player.BonusDamagePercentage += 10; //buff, baby
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        _player.BonusDamagePercentage -= 10;
        base.RemovedFromInventory(_player);
    }

    public override void UseItem()
    {
        // The handler joins the live tables only at the EventManager's next UpdateHandlers, which
        // runs before the next event is dispatched, so it already sees the two events queued
        // below.
        handler = new ZombieDogHandler(this);
        EventManager.AddHandler(handler);
        EventManager.AddEvent(new AudioBuffEvent(0f));
        EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
        base.UseItem();
    }
}
