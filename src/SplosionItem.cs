/*
 * Works only on the grid where it was picked up. AddedToInventory records the current grid. On
 * use, a different current grid only shows a speech bubble. On the same grid every XiaNaphryz and
 * SplosionWizard gets fireball animations and a queued death. Every SplosionGoblin gets a
 * PacifistEffect carrying a SplosionAfterEvent. A speech bubble then appears, the item's removal
 * is queued and the player takes 9999 non-lethal damage.
 */
using SpriteLoadSystem;
using UnityEngine;

public class SplosionItem : InventoryItem
{
    /// <summary>
    /// The grid current at pickup. UseItem compares it by reference with the current grid. It stays
    /// null until AddedToInventory has run.
    /// </summary>
    private GridLevel activateGrid;

    public SplosionItem()
      : base(13, -1, TextManager.getTextManager().GetText("InvItemName_Splosion"), "textures/Bang", InventoryItemType.Physical | InventoryItemType.Consumable)
    {
      this.description = TextManager.getTextManager().GetText("InvItemDescription_Splosion");
      this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_Splosion");
      this.SetAllSpriteNumbers(9227);
      this.hueShift = 0.25f;
    }

    public override void AddedToInventory(PlayerObject _player)
    {
      this.activateGrid = GameManager.gridManager.CurrentGrid;
      base.AddedToInventory(_player);
    }

    public override void UseItem()
    {
      if (GameManager.gridManager.CurrentGrid != this.activateGrid)
      {
        // The bubble anchor is the centre of the player's cell offset by the grid's world
        // position. For example, cell (3, 4) on a grid at (10, 0) gives (13.5, 4.5).
        Vector2 senderPosition = new Vector2((float) GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, (float) GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
        SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("InvItemDescription_Splosion_Use02"), this.graphic, ImageAlign.left, senderPosition, SpeechBubbleAlign.none, SpeechBubbleType.game_event);
      }
      else
      {
        // The loop bounds come from activateGrid while enemies are read from CurrentGrid. This
        // branch runs only when both refer to the same grid.
        for (int _xGrid = 0; _xGrid < this.activateGrid.xBlocks; ++_xGrid)
        {
          for (int _yGrid = 0; _yGrid < this.activateGrid.yBlocks; ++_yGrid)
          {
            EnemyBase enemy = GameManager.gridManager.CurrentGrid.GetEnemy(_xGrid, _yGrid);
            if (enemy != null)
            {
              if (enemy.GetType() == typeof (XiaNaphryz) || enemy.GetType() == typeof (SplosionWizard))
              {
                // One random delay up to 0.5 is drawn per enemy. The sound and central fireball
                // use it, and the three offset fireballs use half of it.
                float time = Random.Range(0.0f, 0.5f);
                EventManager.AddEvent((GameEvent) new AudioFireballHitEvent(time));
                EventManager.AddEvent((GameEvent) new AnimFireballEvent(new GridPos(enemy.GridPosX, enemy.GridPosY), time));
                // The offset fireballs land at (-2,-1), (+2,+1) and (-1,+2) from the enemy's cell
                // and are not bounds-checked against the grid.
                EventManager.AddEvent((GameEvent) new AnimFireballEvent(new GridPos(enemy.GridPosX - 2, enemy.GridPosY - 1), time / 2f));
                EventManager.AddEvent((GameEvent) new AnimFireballEvent(new GridPos(enemy.GridPosX + 2, enemy.GridPosY + 1), time / 2f));
                EventManager.AddEvent((GameEvent) new AnimFireballEvent(new GridPos(enemy.GridPosX - 1, enemy.GridPosY + 2), time / 2f));
                EventManager.AddEvent((GameEvent) new EnemyDeathEvent(GameManager.player, enemy));
              }
              // This is checked independently of the branch above, so the goblin case needs no
              // else.
              if (enemy.GetType() == typeof (SplosionGoblin))
                enemy.Effects.AddEffectInstance(typeof (PacifistEffect), (AppliedEffect) new PacifistEffect(enemy.Effects, (GameEvent) new SplosionAfterEvent(enemy)));
            }
          }
        }
        Vector2 senderPosition1 = new Vector2((float) GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, (float) GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
        SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("InvItemDescription_Splosion_Use01"), this.graphic, ImageAlign.left, senderPosition1, SpeechBubbleAlign.none, SpeechBubbleType.game_event);
        // Removal is queued only on the matching-grid branch. The wrong-grid branch keeps the item
        // for a later try.
        EventManager.AddEvent((GameEvent) new InventoryRemoveItemEvent(GameManager.player, (InventoryItem) this));
        GameManager.player.TakeNonLethalDamage(9999);
      }
      // Runs on both branches, including the wrong-grid one where only the bubble was shown.
      base.UseItem();
    }
  }
