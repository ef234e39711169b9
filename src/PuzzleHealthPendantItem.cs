/*
 * Adds 5 HealthMax while this Lockerable pendant is held. Removal takes the 5 back and clamps
 * Health so it never ends above the lowered maximum.
 */
using SpriteLoadSystem;
using UnityEngine;

public class PuzzleHealthPendantItem : InventoryItem
{
    public PuzzleHealthPendantItem()
      : base(15, 35, TextManager.getTextManager().GetText("InvItemName_HealthPendant"), "textures/Bang", InventoryItemType.Physical)
    {
      this.itemType |= InventoryItemType.Lockerable;
      this.description = TextManager.getTextManager().GetText("InvItemDescription_HealthPendant");
      this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_PuzzleHealthPendant");
      this.SetAllSpriteNumbers(9216);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
      _player.HealthMax += 5;
      base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
      _player.HealthMax -= 5;
      // For example, Health 20 of HealthMax 20: removal lowers HealthMax to 15, so Health is set
      // to 15. Health 10 would stay 10.
      if (_player.Health > _player.HealthMax)
        _player.Health = _player.HealthMax;
      base.RemovedFromInventory(_player);
    }
  }
