/*
 * Trades mana capacity for health capacity. Using this consumable raises HealthMax by 10, lowers
 * ManaMax by 1, clamps current Mana to the new cap and queues removal of the item.
 */
using SpriteLoadSystem;
using UnityEngine;

public class HealthForManaPotionItem : InventoryItem
{
    public HealthForManaPotionItem()
      : base(1, 35, TextManager.getTextManager().GetText("InvItemName_HealthForMana"), "textures/Bang", InventoryItemType.Physical | InventoryItemType.Consumable | InventoryItemType.UseItemSoundOnUse)
    {
      this.description = TextManager.getTextManager().GetText("InvItemDescription_HealthForMana");
      this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_HealthForMana");
      this.SetAllSpriteNumbers(17408);
      this.hueShift = 0.1f;
    }

    public override void UseItem()
    {
      GameManager.player.HealthMax += 10;
      GameManager.player.ManaMax--;
      // Keeps Mana within the lowered cap. For example, Mana 5 of ManaMax 5 becomes ManaMax 4, so
      // Mana is cut to 4.
      if (GameManager.player.Mana > GameManager.player.ManaMax)
        GameManager.player.Mana = GameManager.player.ManaMax;
      EventManager.AddEvent(new InventoryRemoveItemEvent(this.owner, this));
    }
  }
