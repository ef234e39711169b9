/*
 * Harms the player when this consumable quest tea is drunk. It queues its own removal and deals
 * 999 non-lethal damage to the owner. It then queues three corrosion events, one poison attempt, a
 * DrinkTea01Event and a potion-quaff sound.
 */
using SpriteLoadSystem;
using UnityEngine;

public class TeaItem : InventoryItem
{
    public TeaItem()
      : base(0, -1, TextManager.getTextManager().GetText("InvItemName_TeaPotion"), "textures/HealthPotion", InventoryItemType.Physical | InventoryItemType.Consumable | InventoryItemType.UseItemSoundOnUse)
    {
      this.itemType |= InventoryItemType.Quest;
      this.description = TextManager.getTextManager().GetText("InvItemDescription_TeaPotion");
      this.SetAllSpriteNumbers(17408);
      this.hueShift = 0.1f;
    }

    public override void UseItem()
    {
      EventManager.AddEvent((GameEvent) new InventoryRemoveItemEvent(this.owner, (InventoryItem) this));
      // The damage is dealt immediately through the owner, while every other effect in this method
      // is queued as an event.
      this.owner.TakeNonLethalDamage(999);
      // Three separate corrosion events are queued rather than one, each passing null as the
      // second argument.
      EventManager.AddEvent((GameEvent) new PlayerCorrosionEvent(this.owner, null));
      EventManager.AddEvent((GameEvent) new PlayerCorrosionEvent(this.owner, null));
      EventManager.AddEvent((GameEvent) new PlayerCorrosionEvent(this.owner, null));
      EventManager.AddEvent((GameEvent) new PlayerTryPoisonEvent(this.owner, null));
      EventManager.AddEvent((GameEvent) new DrinkTea01Event());
      EventManager.AddEvent((GameEvent) new AudioPotionQuaffEvent(0.0f));
      base.UseItem();
    }
  }
