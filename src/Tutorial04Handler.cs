/*
 * Runs a tutorial floor that explains each item on a row of tiles as the player walks along it.
 * Every enemy spawn and every enemy death shows a fixed bubble, with no limit on repeats.
 * MoveEvent checks six positions on row 1 in the main dungeon, and each shows its bubble only
 * once, guarded by its own flag. Bubbles appear over the player, or over the enemy on death,
 * offset by half a cell plus the grid's world position.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Tutorial04Handler : GameEventHandler
{
    // Private Variables 
    private bool spawn;
    /// <summary>
    /// One-shot flags, one per tile bubble, set once that bubble has been shown.
    /// </summary>
    private bool glyph;
    private bool sword;
    private bool shield;
    private bool mana1;
    private bool mana2;
    private bool potion;
    private bool goat;

    /// <summary>
    /// Handler Constructor
    /// </summary>
    public Tutorial04Handler() 
        : base(5)
    {
        // Only these three event types reach this handler.
        typeList.Add(typeof(EnemySpawnEvent));
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(MoveEvent));
    }

    /// <summary>
    /// Implements ProcessGameEvent
    /// </summary>
    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        // Fires on every spawn, so several spawns show several bubbles.
        SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign026"),
            null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + Constant.GridWidth / 2 + GameManager.gridManager.CurrentGrid.transform.position.x,
            GameManager.player.GridPosY + Constant.GridHeight / 2 + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
    }

    /// <summary>
    /// Implements ProcessGameEvent
    /// </summary>
    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        // Placed over the dead enemy's cell rather than over the player.
        SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign034"),
               null, ImageAlign.left, new Vector2(_event.enemy.GridPosX + Constant.GridWidth / 2 + GameManager.gridManager.CurrentGrid.transform.position.x,
               _event.enemy.GridPosY + Constant.GridHeight / 2 + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
    }

    /// <summary>
    /// Implemetns ProcessGameEvent
    /// </summary>
    public virtual void ProcessGameEvent(MoveEvent _event)
    {
        // Fireball
        if (!glyph)
        {
            // The fireball glyph tile is (3, 1); the IsMainDungeon check keeps matching
            // coordinates in other grids from firing it.
            if (_event.xGridPos == 3 && _event.yGridPos == 1 && GameManager.gridManager.CurrentGrid.IsMainDungeon)
            {
                SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign027"),
                    null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + Constant.GridWidth / 2 + GameManager.gridManager.CurrentGrid.transform.position.x,
                    GameManager.player.GridPosY + Constant.GridHeight / 2 + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
                // Set only after the bubble is shown, so stepping on the tile outside the main
                // dungeon does not use it up.
                glyph = true;
            }
        }
        // Sword
        if (!sword)
        {
            // Sword tile (5, 1).
            if (_event.xGridPos == 5 && _event.yGridPos == 1 && GameManager.gridManager.CurrentGrid.IsMainDungeon)
            {
                SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign028"),
                    null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + Constant.GridWidth / 2 + GameManager.gridManager.CurrentGrid.transform.position.x,
                    GameManager.player.GridPosY + Constant.GridHeight / 2 + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
                sword = true;
            }
        }
        // Shield
        if (!shield)
        {
            // Shield tile (7, 1).
            if (_event.xGridPos == 7 && _event.yGridPos == 1 && GameManager.gridManager.CurrentGrid.IsMainDungeon)
            {
                SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign029"),
                    null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + Constant.GridWidth / 2 + GameManager.gridManager.CurrentGrid.transform.position.x,
                    GameManager.player.GridPosY + Constant.GridHeight / 2 + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
                shield = true;
            }
        }
        // Mana2
        if (!mana2)
        {
            // Tile (10, 1) shows the second mana bubble.
            if (_event.xGridPos == 10 && _event.yGridPos == 1 && GameManager.gridManager.CurrentGrid.IsMainDungeon)
            {
                SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign031"),
                    null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + Constant.GridWidth / 2 + GameManager.gridManager.CurrentGrid.transform.position.x,
                    GameManager.player.GridPosY + Constant.GridHeight / 2 + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
                mana2 = true;
            }
        }
        // Potion
        if (!potion)
        {
            // Potion tile (11, 1).
            if (_event.xGridPos == 11 && _event.yGridPos == 1 && GameManager.gridManager.CurrentGrid.IsMainDungeon)
            {
                SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign032"),
                    null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + Constant.GridWidth / 2 + GameManager.gridManager.CurrentGrid.transform.position.x,
                    GameManager.player.GridPosY + Constant.GridHeight / 2 + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
                potion = true;
            }
        }
        // Goat
        if (!goat)
        {
            // Goat tile (17, 1).
            if (_event.xGridPos == 17 && _event.yGridPos == 1 && GameManager.gridManager.CurrentGrid.IsMainDungeon)
            {
                // This bubble is placed from the event's position rather than the player's, one
                // cell to the right of the tile, for example at x 18 for tile 17.
                SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign033"),
                    null, ImageAlign.left, new Vector2(_event.xGridPos +1 + Constant.GridWidth / 2 + GameManager.gridManager.CurrentGrid.transform.position.x,
                    _event.yGridPos + Constant.GridHeight / 2 + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
                goat = true;
            }
        }
    }
}
