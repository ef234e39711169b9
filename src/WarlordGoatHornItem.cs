/*
 * Adds 5 to the player's BonusDamagePercentage while this Lockerable horn is held, and subtracts
 * the same 5 when it is removed.
 */
using SpriteLoadSystem;
using UnityEngine;

public class WarlordGoatHornItem : InventoryItem
{
    public WarlordGoatHornItem()
      : base(1, 1, TextManager.getTextManager().GetText("InvItemName_WarlordGoatHorn"), "textures/Bang", InventoryItemType.Physical | InventoryItemType.UseItemSoundOnUse)
    {
      this.itemType |= InventoryItemType.Lockerable;
      this.description = TextManager.getTextManager().GetText("InvItemDescription_WarlordGoatHorn");
      this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_WarlordGoatHorn");
      this.SetAllSpriteNumbers(14336);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
      // Each held horn adds its own 5. For example, with two horns the value goes from 0 to 10 and
      // returns to 0 once both are removed.
      _player.BonusDamagePercentage += 5;
      base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
      _player.BonusDamagePercentage -= 5;
      base.RemovedFromInventory(_player);
    }
  }
