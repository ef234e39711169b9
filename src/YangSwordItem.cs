/*
 * Adds 3 BaseDamage while this sword is held. Using it trades the sword for death protection:
 * unless the player already has a DeathProtectionEffect, it queues its own removal, registers a
 * new PlayerDeathProtectionHandler and queues a load animation at the player's cell.
 */
using SpriteLoadSystem;
using UnityEngine;

public class YangSwordItem : InventoryItem
{
    public YangSwordItem()
      : base(15, 35, TextManager.getTextManager().GetText("InvItemName_YangSword"), "textures/Bang", InventoryItemType.Physical | InventoryItemType.UseItemSoundOnUse)
    {
      this.description = TextManager.getTextManager().GetText("InvItemDescription_YangSword");
      this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_YangSword");
      this.hueShift = -0.2f;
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
      // While DeathProtectionEffect is active the use returns at once, the sword is kept and no
      // handler is registered.
      if (GameManager.player.Effects.CheckEffect(typeof (DeathProtectionEffect)))
        return;
      EventManager.AddEvent((GameEvent) new InventoryRemoveItemEvent(this.owner, (InventoryItem) this));
      // A new handler instance is created on each successful use, and this class keeps no
      // reference to it.
      EventManager.AddHandler((GameEventHandler) new PlayerDeathProtectionHandler());
      // The animation is placed at the player's current cell with a 0.1 delay.
      EventManager.AddEvent((GameEvent) new AnimDeathProtectLoadEvent(new GridPos(PlayerObject.GetPlayer().GridPosX, PlayerObject.GetPlayer().GridPosY), 0.1f));
      base.UseItem();
    }
  }
