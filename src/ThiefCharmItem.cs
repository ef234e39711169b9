/*
 * Adds 1 BaseDamage and 1 HealthMax while this consumable charm is held, and subtracts both when
 * it is removed.
 */
using UnityEngine;

public class ThiefCharmItem : InventoryItem
{
    public ThiefCharmItem()
      : base(1, 1, TextManager.getTextManager().GetText("InvItemName_ThiefCharm"), "textures/Bang", InventoryItemType.Physical | InventoryItemType.Consumable | InventoryItemType.UseItemSoundOnUse)
    {
      this.description = TextManager.getTextManager().GetText("InvItemDescription_ThiefCharm");
      this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_ThiefCharm");
      this.hueShift = 0.5f;
      this.SetAllSpriteNumbers(9228);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
      // The increments here and the decrements in RemovedFromInventory must stay equal, or
      // BaseDamage and HealthMax drift with each pickup.
      ++_player.BaseDamage;
      ++_player.HealthMax;
      base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
      --_player.BaseDamage;
      --_player.HealthMax;
      base.RemovedFromInventory(_player);
    }
  }
