/*
 * Holds only the text and sprite of a consumable stone heart. With no overridden hooks, its add,
 * remove and use all run the base InventoryItem behaviour.
 */
using SpriteLoadSystem;
using UnityEngine;

public class TransmuterStoneHeartItem : InventoryItem
{
    public TransmuterStoneHeartItem()
      : base(0, -1, TextManager.getTextManager().GetText("InvItemName_StoneHeart"), "textures/Bang", InventoryItemType.Physical | InventoryItemType.Consumable)
    {
      this.description = TextManager.getTextManager().GetText("InvItemDescription_StoneHeart");
      this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_StoneHeart");
      this.SetAllSpriteNumbers(19468);
    }
  }
