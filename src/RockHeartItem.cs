/*
 * Makes a Lockerable item whose behaviour lives entirely in a RockHeartHandler. The handler is
 * registered with EventManager while the item is held and unregistered when the item leaves.
 */
using SpriteLoadSystem;
using UnityEngine;

public class RockHeartItem : InventoryItem
{
    /// <summary>
    /// Created once per item, so the instance passed to AddHandler is the same one later passed to
    /// RemoveHandler.
    /// </summary>
    private RockHeartHandler myHandler;

    public RockHeartItem()
      : base(14, 60, TextManager.getTextManager().GetText("InvItemName_RockHeart"), "textures/Bang", InventoryItemType.Physical)
    {
      this.itemType |= InventoryItemType.Lockerable;
      this.description = TextManager.getTextManager().GetText("InvItemDescription_RockHeart");
      this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_RockHeart");
      this.SetAllSpriteNumbers(19468);
      this.myHandler = new RockHeartHandler();
    }

    public override void AddedToInventory(PlayerObject _player)
    {
      EventManager.AddHandler((GameEventHandler) this.myHandler);
      base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
      EventManager.RemoveHandler((GameEventHandler) this.myHandler);
      base.RemovedFromInventory(_player);
    }
  }
