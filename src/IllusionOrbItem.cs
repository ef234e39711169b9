  /*
   * Gives the player a MagicResistEffect while the orb is held; the effect is built with 50 and
   * the player's MaxResistance. Using the orb clears IllusionNaga enemies. On the root dungeon
   * grid each one is removed quietly. When the current grid is not the main dungeon, each
   * IllusionNaga there also gets a NoExperienceEffect and takes 9999 damage. Every enemy hit this
   * way gets an illusion-kill animation with a random delay.
   */
  using __Enemy;
using SpriteLoadSystem;
using UnityEngine;

public class IllusionOrbItem : InventoryItem
{
    public IllusionOrbItem()
      : base(25, 10, TextManager.getTextManager().GetText("InvItemName_IllusionOrb"), "textures/Bang", InventoryItemType.Physical | InventoryItemType.Consumable)
    {
      this.description = TextManager.getTextManager().GetText("InvItemDescription_IllusionOrb");
      this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_IllusionOrb");
      this.hueShift = 0.83f;
      this.SetAllSpriteNumbers(9226);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
      // The effect is registered as an instance under the MagicResistEffect type.
      // RemovedFromInventory builds one with the same arguments to pass to RemoveEffectInstance.
      MagicResistEffect _effect = new MagicResistEffect(_player.Effects, 50f, GameManager.player.MaxResistance);
      _player.Effects.AddEffectInstance(typeof (MagicResistEffect), _effect);
      base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
      MagicResistEffect _effect = new MagicResistEffect(_player.Effects, 50f, GameManager.player.MaxResistance);
      _player.Effects.RemoveEffectInstance(typeof (MagicResistEffect), _effect);
      base.RemovedFromInventory(_player);
    }

    public override void UseItem()
    {
      // Removal is queued before any scan, so the orb is spent even when no IllusionNaga is found
      // on either grid.
      EventManager.AddEvent(new InventoryRemoveItemEvent(this.owner, this));
      GridLevel myGrid1 = GameManager.gridManager.RootDungeon.MyGrid;
      for (int _xGrid = 0; _xGrid < myGrid1.xBlocks; ++_xGrid)
      {
        for (int _yGrid = 0; _yGrid < myGrid1.yBlocks; ++_yGrid)
        {
          EnemyBase enemy = myGrid1.GetEnemy(_xGrid, _yGrid);
          if (enemy != null && enemy.GetType() == typeof (IllusionNaga))
          {
            // On the root grid enemies are removed through a queued quiet-removal event, not
            // through damage.
            EventManager.AddEvent(new EnemyQuietRemoveEvent(enemy));
            EventManager.AddEvent(new AnimIllusionKillEvent(new GridPos(_xGrid, _yGrid), Random.Range(0.01f, 0.5f)));
          }
        }
      }
      // This pass is skipped when the current grid is the main dungeon. Otherwise IllusionNaga
      // there are killed through damage rather than quietly removed.
      if (!GameManager.gridManager.CurrentGrid.IsMainDungeon)
      {
        GridLevel myGrid2 = GameManager.gridManager.CurrentGrid;
        for (int _xGrid = 0; _xGrid < myGrid2.xBlocks; ++_xGrid)
        {
          for (int _yGrid = 0; _yGrid < myGrid2.yBlocks; ++_yGrid)
          {
            EnemyBase enemy = myGrid2.GetEnemy(_xGrid, _yGrid);
            if (enemy != null && enemy.GetType() == typeof (IllusionNaga))
            {
              // NoExperienceEffect is added before the 9999 damage, so it is already on the enemy
              // when the damage is applied.
              enemy.Effects.AddEffect(typeof (NoExperienceEffect));
              enemy.TakeDamage(9999);
              EventManager.AddEvent(new AnimIllusionKillEvent(new GridPos(_xGrid, _yGrid), Random.Range(0.01f, 0.5f)));
            }
          }
        }
      }
      base.UseItem();
    }
  }
