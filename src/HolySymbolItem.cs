/*
 * Breaks the pacifism of paladin bosses for a pious player. Use needs at least 25 Piety. Every
 * EasyPaladinBoss on the root dungeon grid then loses its PacifistEffect and gets an illusion-kill
 * animation, and a piety sound plays.
 */
using __Enemy;
using UnityEngine;

public class HolySymbolItem : InventoryItem
{
    public HolySymbolItem()
      : base(1, 1, TextManager.getTextManager().GetText("InvItemName_HolySymbol"), "textures/Bang", InventoryItemType.Physical | InventoryItemType.Consumable)
    {
      this.description = TextManager.getTextManager().GetText("InvItemDescription_HolySymbol");
      this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_HolySymbol");
      this.hueShift = 0.33f;
      this.SetAllSpriteNumbers(9226);
    }

    public override void UseItem()
    {
      // Below 25 Piety the use returns at once and the symbol stays in the inventory.
      if (GameManager.player.Piety < 25)
        return;
      EventManager.AddEvent(new InventoryRemoveItemEvent(this.owner, this));
      // This scans the root dungeon's grid, not the current grid, and checks every cell from (0,0)
      // to (xBlocks-1, yBlocks-1).
      GridLevel myGrid = GameManager.gridManager.RootDungeon.MyGrid;
      for (int _xGrid = 0; _xGrid < myGrid.xBlocks; ++_xGrid)
      {
        for (int _yGrid = 0; _yGrid < myGrid.yBlocks; ++_yGrid)
        {
          EnemyBase enemy = myGrid.GetEnemy(_xGrid, _yGrid);
          if (enemy != null && enemy.GetType() == typeof (EasyPaladinBoss))
          {
            enemy.Effects.RemoveEffect(typeof (PacifistEffect));
            // Each boss gets its own random delay between 0.01 and 0.5, so several bosses animate
            // at staggered times.
            EventManager.AddEvent(new AnimIllusionKillEvent(new GridPos(_xGrid, _yGrid), Random.Range(0.01f, 0.5f)));
          }
        }
      }
      EventManager.AddEvent(new AudioPietyGainEvent(0.0f));
      base.UseItem();
    }
  }
