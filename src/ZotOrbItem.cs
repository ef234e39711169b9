/*
 * Using it halves the HealthMax of every enemy on a revealed cell of the current grid and queues a
 * fireball animation at each such cell. Afterwards it queues a corrosion sound, removes itself
 * from the player's inventory and calls base UseItem.
 */
using UnityEngine;

public class ZotOrbItem : InventoryItem
{

    public ZotOrbItem()
        : base(45, 100, TextManager.getTextManager().GetText("InvItemName_ZotOrb"), "textures/Bang", InventoryItemType.key)
    {
        itemType |= InventoryItemType.Lockerable;

        description = TextManager.getTextManager().GetText("InvItemDescription_ZotOrb");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_ZotOrb");
        hueShift = 0.2f;
        SetAllSpriteNumbers(19463);
    }

    public override void UseItem()
    {
        GridLevel grid = GameManager.gridManager.CurrentGrid;
        // Scans x in the outer loop and y in the inner one, over xBlocks by yBlocks cells; enemies
        // on unrevealed cells are left untouched.
        for (int x = 0; x < grid.xBlocks; x++)
        {
            for (int y = 0; y < grid.yBlocks; y++)
            {
                if (grid.IsRevealed(x, y) && grid.IsEnemy(x, y))
                {
                    EnemyBase enemy = grid.GetEnemy(x, y);
                    enemy.HealthMax = enemy.HealthMax / 2;
                    // AddEvent places each new event after the ones added before it, so the
                    // fireballs are dispatched in this scan order, followed by the sound.
                    EventManager.AddEvent(new AnimFireballEvent(new GridPos(x, y), 0.01f));
                    
                }
            }
        }
        EventManager.AddEvent(new AudioCorrosionEvent(0.01f, false));
        GameManager.player.Inventory.RemoveItem(this);
        base.UseItem();
    }

}
