/*
 * While held, the orb adds a magic-resistance effect built with 10 and the player's MaxResistance.
 * When used, it queues its removal, searches the cells around the owner for a free spot and spawns
 * an IllusionNaga there at the owner's level. It then plays a blink effect and shows a speech
 * bubble at the spawn cell.
 */
using System;
using UnityEngine;

public class FakeIllusionOrbItem : InventoryItem
{
    public FakeIllusionOrbItem()
        : base(25, 10, TextManager.getTextManager().GetText("InvItemName_IllusionOrb"), "textures/Bang", InventoryItemType.CharBonus | InventoryItemType.Physical )
	{
        description = TextManager.getTextManager().GetText("InvItemDescription_FakeIllusionOrb");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_IllusionOrb");

        hueShift = 0.83f;
        SetAllSpriteNumbers(9226);
	}

    public override void AddedToInventory(PlayerObject _player)
    {
        // +X% Magic Resist ~ Type: Passive
        
        MagicResistEffect magicResistEffect = new MagicResistEffect(_player.Effects, 10f, GameManager.player.MaxResistance);
        _player.Effects.AddEffectInstance(typeof(MagicResistEffect), magicResistEffect);

        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        // Removal builds a fresh effect with the same arguments as the one that was added.
        MagicResistEffect magicResistEffect = new MagicResistEffect(_player.Effects, 10f, GameManager.player.MaxResistance);
        _player.Effects.RemoveEffectInstance(typeof(MagicResistEffect), magicResistEffect);
        
        base.RemovedFromInventory(_player);
    }

    public override void UseItem()
    {
        EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));

        //create an illusion nearby
        Type enemyType = typeof(IllusionNaga);

        //find a free spot around the player
        GridPos spawnPos = new GridPos();
        // Starting x at -2 makes the first increment land on offset (-1,-1).
        int spawnX = -2, spawnY = -1;

        bool goodSpot = false;

        while (!goodSpot && spawnY < 2)
        {
            // Offsets run row by row: (-1,-1), (0,-1), (1,-1), then x wraps to -1 and y rises,
            // giving (-1,0), (1,0), (-1,1), (0,1), (1,1).
            spawnX++;
            if (spawnX == 2)
            {
                spawnX = -1;
                spawnY++;
            }

            // Skips the owner's own cell (0,0) by jumping to (1,0).
            if (spawnX == 0 && spawnY == 0)
                spawnX++;

            spawnPos = new GridPos(owner.GridPosX + spawnX, owner.GridPosY + spawnY);
            // A spot qualifies when it is inside the grid, holds no enemy and has the Passable
            // flag set.
            if (GameManager.gridManager.CurrentGrid.InBounds(spawnPos) &&
                !GameManager.gridManager.CurrentGrid.IsEnemy(spawnPos.x, spawnPos.y) &&
                (GameManager.gridManager.CurrentGrid.GetGridFlags(spawnPos) & GridFlags.Passable) > 0)
            {
                goodSpot = true;
            }
        }

        // If no spot qualified, the spawn falls back to a default-constructed GridPos.
        if (!goodSpot)
            spawnPos = new GridPos();

        EnemySpawnEvent spawn = new EnemySpawnEvent(enemyType, owner.Level, GameManager.gridManager.CurrentGrid, spawnPos, null);
        EventManager.AddEvent(spawn);

        // FX
        EventManager.AddEvent(new AnimBlinkEvent(spawnPos, 0.001f));

        //Say speech block
        Vector2 pos = new Vector2(spawnPos.x + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, spawnPos.y + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
        // The bubble sits at the spawn cell's centre shifted by the grid's position: spawnPos
        // (3,4) with the grid at (10,2) gives (13.5, 6.5).
        SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("InvItemDescription_FakeIllusionOrb_use"), graphic, ImageAlign.left, pos, SpeechBubbleAlign.none, SpeechBubbleType.game_event);

        base.UseItem();
    }
}
