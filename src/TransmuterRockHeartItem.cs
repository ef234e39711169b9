/*
 * Registers a new RockHeartHandler with EventManager when this rock heart is added, and calls
 * RemoveHandler with a freshly created RockHeartHandler when it is removed. Its name, text and
 * sprite match RockHeartItem, but it is not flagged Lockerable.
 */
using SpriteLoadSystem;
using UnityEngine;

public class TransmuterRockHeartItem : InventoryItem
{
    public TransmuterRockHeartItem()
      : base(14, 60, TextManager.getTextManager().GetText("InvItemName_RockHeart"), "textures/Bang", InventoryItemType.Physical)
    {
      this.description = TextManager.getTextManager().GetText("InvItemDescription_RockHeart");
      this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_RockHeart");
      this.SetAllSpriteNumbers(19468);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
      EventManager.AddHandler((GameEventHandler) new RockHeartHandler());
      base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
      EventManager.RemoveHandler((GameEventHandler) new RockHeartHandler());
      base.RemovedFromInventory(_player);
    }
  }
