/*
 * Adds 3 BaseDamage while this sword is held. Its use spends the sword on death protection unless
 * a DeathProtectionEffect is already active. Apart from its hue shift and text keys, it behaves
 * the same as YangSwordItem.
 */
using SpriteLoadSystem;
using UnityEngine;

public class YinSwordItem : InventoryItem
{
    public YinSwordItem()
      : base(15, 35, TextManager.getTextManager().GetText("InvItemName_YinSword"), "textures/Bang", InventoryItemType.Physical | InventoryItemType.UseItemSoundOnUse)
    {
      this.description = TextManager.getTextManager().GetText("InvItemDescription_YinSword");
      this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_YinSword");
      this.hueShift = -0.5f;
      this.SetAllSpriteNumbers(9218);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
      _player.BaseDamage += 3;
      base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
      _player.BaseDamage -= 3;
      base.RemovedFromInventory(_player);
    }

    public override void UseItem()
    {
      // If the player already has DeathProtectionEffect, nothing is queued or registered and the
      // sword remains in the inventory.
      if (GameManager.player.Effects.CheckEffect(typeof (DeathProtectionEffect)))
        return;
      EventManager.AddEvent((GameEvent) new InventoryRemoveItemEvent(this.owner, (InventoryItem) this));
      // The handler is registered directly, not queued, while the sword's removal and the
      // animation are queued as events.
      EventManager.AddHandler((GameEventHandler) new PlayerDeathProtectionHandler());
      EventManager.AddEvent((GameEvent) new AnimDeathProtectLoadEvent(new GridPos(PlayerObject.GetPlayer().GridPosX, PlayerObject.GetPlayer().GridPosY), 0.1f));
      // The base use handling runs last, after removal, handler and animation are set up.
      base.UseItem();
    }
  }
