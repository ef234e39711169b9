/*
 * Adds 5 BaseDamage and 10 HealthMax while this weapon is held, and reverses both on removal,
 * lowering Health if it would exceed the reduced maximum.
 */
using SpriteLoadSystem;
using UnityEngine;

public class PriestChainsawItem : InventoryItem
{
    public PriestChainsawItem()
      : base(15, 35, TextManager.getTextManager().GetText("InvItemName_PriestChainsaw"), "textures/Bang", InventoryItemType.Physical)
    {
      this.description = TextManager.getTextManager().GetText("InvItemDescription_PriestChainsaw");
      this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_PriestChainsaw");
      this.hueShift = 0.5f;
      this.SetAllSpriteNumbers(19456);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
      _player.BaseDamage += 5;
      _player.HealthMax += 10;
      base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
      _player.BaseDamage -= 5;
      _player.HealthMax -= 10;
      // Health is clamped only after HealthMax drops. For example, Health 35 of 40 becomes 35 of
      // 30, so Health is set to 30.
      if (_player.Health > _player.HealthMax)
        _player.Health = _player.HealthMax;
      base.RemovedFromInventory(_player);
    }
  }
