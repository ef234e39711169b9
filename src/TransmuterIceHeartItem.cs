/*
 * Holds only the text and sprite of a consumable ice heart. With no overridden hooks, every use,
 * add and remove follows the base InventoryItem.
 */
using SpriteLoadSystem;
using UnityEngine;

public class TransmuterIceHeartItem : InventoryItem
{
    public TransmuterIceHeartItem()
      : base(0, -1, TextManager.getTextManager().GetText("InvItemName_IceHeart"), "textures/Bang", InventoryItemType.Physical | InventoryItemType.Consumable)
    {
      this.description = TextManager.getTextManager().GetText("InvItemDescription_IceHeart");
      this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_IceHeart");
      this.SetAllSpriteNumbers(19468);
    }
  }
