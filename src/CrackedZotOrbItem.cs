/*
 * Using the orb cuts the maximum health of every revealed enemy on the current grid to 90 percent,
 * rounded down. It plays a fireball animation on each and one corrosion sound, then removes the
 * orb from the inventory directly.
 */
using UnityEngine;

public class CrackedZotOrbItem : InventoryItem
{
    public CrackedZotOrbItem()
        : base(15, 10, TextManager.getTextManager().GetText("InvItemName_CrackedZotOrb"), "textures/Bang", InventoryItemType.Physical)
	{
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_CrackedZotOrb");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_CrackedZotOrb");
        
        hueShift = 0.2f;

        SetAllSpriteNumbers(19463);
	}

    public override void UseItem()
    {
        GridLevel gridlevel = GameManager.gridManager.CurrentGrid;
        for( int x = 0; x < gridlevel.xBlocks; ++x )
        {
            for (int y = 0; y < gridlevel.yBlocks; ++y)
            {
                // Hidden cells are skipped even if they hold an enemy.
                if (gridlevel.IsRevealed(x, y) && gridlevel.IsEnemy(x, y))
                {
                    EnemyBase enemy = gridlevel.GetEnemy(x, y);
                    // Examples: 15 becomes 13 (13.5 floored), 10 becomes 9, and 1 becomes 0.
                    enemy.HealthMax = Mathf.FloorToInt(enemy.HealthMax * 0.9f);

                    //create fx
                    EventManager.AddEvent(new AnimFireballEvent(new GridPos(x, y), 0.01f));
                }
            }
        }

        // One sound is queued for the whole use, after all the animations.
        EventManager.AddEvent(new AudioCorrosionEvent(0.01f,false));

        GameManager.player.Inventory.RemoveItem(this);

        base.UseItem();
    }
}
