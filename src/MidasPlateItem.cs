/*
 * Gives the player ImmuneDeathGazeEffect_player while this plate is held and removes that effect
 * when the plate leaves the inventory.
 */
using SpriteLoadSystem;
using UnityEngine;

public class MidasPlateItem : InventoryItem
{
    public MidasPlateItem()
      : base(100, -1, TextManager.getTextManager().GetText("InvItemName_MidasPlate"), "textures/Bang", InventoryItemType.Physical)
    {
      this.description = TextManager.getTextManager().GetText("InvItemDescription_MidasPlate");
      this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_MidasPlate");
      this.SetAllSpriteNumbers(19465);
      this.hueShift = 0.5f;
      // AddedEffects belongs to the item itself and is filled once at construction. It is separate
      // from the effect put on the player in AddedToInventory.
      this.AddedEffects.AddEffect(typeof (ImmuneDeathGazeEffect_player));
    }

    public override void AddedToInventory(PlayerObject _player)
    {
      _player.Effects.AddEffect(typeof (ImmuneDeathGazeEffect_player));
      base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
      _player.Effects.RemoveEffect(typeof (ImmuneDeathGazeEffect_player));
      base.RemovedFromInventory(_player);
    }
  }
