/*
 * Raises the player's HealthBonus by 3 while this physical item is in the inventory and takes the
 * same 3 back when it leaves. The add and remove hooks must stay paired so that repeated pickups
 * leave the bonus balanced.
 */
using SpriteLoadSystem;
using UnityEngine;

public class DragonHeartItem : InventoryItem
{
    public DragonHeartItem()
      : base(1, 5, TextManager.getTextManager().GetText("InvItemName_DragonHeart"), "textures/Bang", InventoryItemType.Physical)
    {
      this.description = TextManager.getTextManager().GetText("InvItemDescription_DragonHeart");
      this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_DragonHeart");
      this.SetAllSpriteNumbers(9220);
      this.hueShift = 0.5f;
    }

    public override void AddedToInventory(PlayerObject _player)
    {
      _player.HealthBonus += 3;
      base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
      _player.HealthBonus -= 3;
      base.RemovedFromInventory(_player);
    }
  }
