/*
 * Holds a fraction of maximum health in healthCharge and keeps a FireHeartHandler, built around
 * this item, registered while the item sits in the inventory. Using it heals that fraction,
 * empties the charge and rewrites the explanation as a percentage.
 */
using UnityEngine;
using System;

public class FireHeartItem : InventoryItem
{
    private FireHeartHandler handler;
    public float healthCharge;

    public FireHeartItem()
        : base(20, 1, TextManager.getTextManager().GetText("InvItemName_FireHeart"), "textures/Bang", InventoryItemType.Physical)
    {
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_FireHeart");
        explanation = string.Format(TextManager.getTextManager().GetText("InvItemExplanation_FireHeart"),0);
        SetAllSpriteNumbers(19466);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        // A new handler is made on each entry and kept in the field, so RemovedFromInventory can
        // unregister that same instance.
        handler = new FireHeartHandler(this);
        EventManager.AddHandler(handler);
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        EventManager.RemoveHandler(handler);
        base.RemovedFromInventory(_player);
    }

    public override void UseItem()
    {

        // The heal is rounded down: with HealthMax 40 and healthCharge 0.25 it heals 10, and a
        // charge of 0.33 heals 13.
        int healthAmount = (int)(Math.Floor((double)(GameManager.player.HealthMax*healthCharge)));
        GameManager.player.AddHealth(healthAmount, false);
        healthCharge = 0;
        conversionValue = 1;
        SetExplanation();
        EventManager.AddEvent(new AnimHealEvent(new GridPos(owner.GridPosX, owner.GridPosY), 0.01f));
        EventManager.AddEvent(new AudioBuffEvent(0f));
        base.UseItem();
    }

    public void SetExplanation()
    {
        // The charge is shown floored to a whole percent, so 0.257 reads as 25.
        explanation = string.Format(TextManager.getTextManager().GetText("InvItemExplanation_FireHeart"), Mathf.FloorToInt(healthCharge * 100f));
    }

}
