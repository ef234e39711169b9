/*
 * Using the scroll applies three Corroded effects to every enemy on the current grid. It then
 * queues the scroll's own removal from its owner's inventory and calls the base use.
 */
using UnityEngine;

public class AngerScrollItem : InventoryItem
{
    public AngerScrollItem()
        : base(1, 10, TextManager.getTextManager().GetText("InvItemName_AngerScroll"), "textures/Bang", InventoryItemType.Physical )
	{
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_AngerScroll");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_AngerScroll");

        SetAllSpriteNumbers(19459);
        usable = true;
	}

    public override void UseItem()
    {
        GridLevel currGrid = GameManager.gridManager.CurrentGrid;

        // Scans every cell of the current grid, columns 0 to xBlocks-1 by rows 0 to yBlocks-1, and
        // skips cells that hold no enemy.
        for (int x = 0; x < currGrid.xBlocks; ++x)
        {
            for (int y = 0; y < currGrid.yBlocks; ++y)
            {
                EnemyBase enemy = currGrid.GetEnemy(x, y);
                if (enemy != null)
                {
                    // Three separate AddEffect calls stack Corroded three times on the same enemy.
                    enemy.Effects.AddEffect(typeof(CorrodedEffect));
                    enemy.Effects.AddEffect(typeof(CorrodedEffect));
                    enemy.Effects.AddEffect(typeof(CorrodedEffect));
                }
            }
        }

        EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));

        base.UseItem();
    }
}
