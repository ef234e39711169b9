/*
 * Adds 5 BaseDamage and 10 HealthMax while this weapon is held. Removal undoes both and clamps
 * Health to the lowered HealthMax.
 */
using SpriteLoadSystem;
using UnityEngine;

public class PriestShotgunItem : InventoryItem
{
    public PriestShotgunItem()
      : base(15, 35, TextManager.getTextManager().GetText("InvItemName_PriestShotgun"), "textures/Bang", InventoryItemType.Physical)
    {
      this.description = TextManager.getTextManager().GetText("InvItemDescription_PriestShotgun");
      this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_PriestShotgun");
      this.hueShift = 0.5f;
      this.SetAllSpriteNumbers(19460);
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
      // The clamp must follow the HealthMax decrease. For example, Health 40 of 40 becomes 40 of
      // 30, which this sets to 30.
      if (_player.Health > _player.HealthMax)
        _player.Health = _player.HealthMax;
      base.RemovedFromInventory(_player);
    }
  }
