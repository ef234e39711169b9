/*
 * Raises HealthMax by 10 and ManaMax by 1, then refills health and mana to the new maxima. It also
 * queues poison and mana-burn cures and finally queues removal of this consumable potion.
 */
using SpriteLoadSystem;
using UnityEngine;

public class RealFullRejuvePotionItem : InventoryItem
{
    public RealFullRejuvePotionItem()
      : base(1, 35, TextManager.getTextManager().GetText("InvItemName_RealFullRejuvePotion"), "textures/Bang", InventoryItemType.Physical | InventoryItemType.Consumable | InventoryItemType.UseItemSoundOnUse)
    {
      this.description = TextManager.getTextManager().GetText("InvItemDescription_RealFullRejuvePotion");
      this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_RealFullRejuvePotion");
      this.SetAllSpriteNumbers(17408);
      this.hueShift = 0.1f;
    }

    public override void UseItem()
    {
      GameManager.player.HealthMax += 10;
      ++GameManager.player.ManaMax;
      // The maxima are raised first, so the refill uses the new cap. For example, Health 12 of 30
      // becomes 12 of 40, and AddHealth receives 28.
      GameManager.player.AddHealth(GameManager.player.HealthMax - GameManager.player.Health, false);
      EventManager.AddEvent((GameEvent) new PlayerPoisonCureEvent(this.owner));
      // Mana is refilled the same way. For example, Mana 2 of 5 becomes 2 of 6, so AddMana
      // receives 4.
      GameManager.player.AddMana(GameManager.player.ManaMax - GameManager.player.Mana);
      EventManager.AddEvent((GameEvent) new PlayerManaBurnCureEvent(this.owner));
      EventManager.AddEvent((GameEvent) new InventoryRemoveItemEvent(this.owner, (InventoryItem) this));
    }
  }
