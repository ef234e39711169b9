/*
 * On use, the item plays a cast sound and an anger animation, queues a poison attempt on the
 * player and cures mana burn if the player has it. It then reveals every hidden cell of the
 * current grid, giving one mana per cell, and queues its own removal.
 */
using UnityEngine;

public class CrackedLemmisiItem : InventoryItem
{
    public CrackedLemmisiItem()
        : base(18, 20, TextManager.getTextManager().GetText("InvItemName_CrackedLemmisiItem"), "textures/Bang", InventoryItemType.Physical )
	{
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_CrackedLemmisiItem");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_CrackedLemmisiItem");

        SetAllSpriteNumbers(1025);
	}

    public override void UseItem()
    {
        EventManager.AddEvent(new AudioLemmisiCastEvent(0f));
        EventManager.AddEvent(new AnimGodAngerEvent(0.01f));

        //go mad
        EventManager.AddEvent(new PlayerTryPoisonEvent(GameManager.player, null));

        //cure mana burn
        if (GameManager.player.Effects.CheckEffect(typeof(ManaBurnEffect)))
            EventManager.AddEvent(new PlayerManaBurnCureEvent(GameManager.player));

        //reveal the whole grid
        for (int x = 0; x < GameManager.gridManager.CurrentGrid.xBlocks; ++x)
        {
            for (int y = 0; y < GameManager.gridManager.CurrentGrid.yBlocks; ++y)
            {
                // Only cells hidden at this moment count. Example: a grid with 4 hidden cells
                // gives +4 mana and queues 4 glyph animations and 4 RevealEvents.
                if (!GameManager.gridManager.CurrentGrid.IsRevealed(x, y))
                {
                    // +1 mana for each revealed glyph for the player
                    GameManager.player.AddMana(1);

                    // FX
                    EventManager.AddEvent(new AnimRevealGlyphEvent(new GridPos(x, y), 0.001f));
                    // The RevealEvent carries the grid and the cell coordinates, and the animation
                    // event for the same cell is queued just before it.
                    EventManager.AddEvent(new RevealEvent(GameManager.gridManager.CurrentGrid, x, y));
                }
            }
        }

        // Removal is queued after all the reveal events.
        EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        base.RemovedFromInventory(_player);
    }
}
