/*
 * Scripts a tutorial floor by reacting to game events with speech bubbles, glow markers, glowing
 * inventory items and wall changes. Counters and one-shot flags record the player's progress: gold
 * picked up, goo cells revealed, tiles stepped on and whether an item has been converted. Earlier
 * steps unlock later ones. Twenty gold enables the glyph conversion trail and the stairs wall
 * swap. The first attack on the tutorial golem makes it pacifist until the player converts an
 * item. Bubbles are placed at a grid cell offset by half of Constant.GridWidth and
 * Constant.GridHeight plus the current grid's world position.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Tutorial03Handler : GameEventHandler
{
    // Private Variables
    private int messageCount;
    /// <summary>
    /// Counts gold pickups; 20 is the threshold, and 21 marks that the stairs wall swap has already
    /// run.
    /// </summary>
    private int goldCount;
    /// <summary>
    /// Counts reveals of cells holding a TutorialGoo; the 1st and 3rd each show a bubble.
    /// </summary>
    private int gooHit;
    private bool moved;
    private bool movedGlyph;
    /// <summary>
    /// Set on the first item conversion; after that, attacking the golem no longer shows its
    /// bubble.
    /// </summary>
    private bool hasConverted;
    /// <summary>
    /// Holds the most recently created bubble so its text width can be set.
    /// </summary>
    private SpeechBubblePanel tempPanel;
    /// <summary>
    /// The tutorial golem, stored on the first attack so later click and conversion events can
    /// reach it.
    /// </summary>
    private EnemyBase golem;
   

    /// <summary>
    /// Handler Constructor
    /// </summary>
    public Tutorial03Handler() : base(5)
    {
        // Each added type means the handler receives that event through a matching
        // ProcessGameEvent overload.
        typeList.Add(typeof(GoldPickupEvent));
        typeList.Add(typeof(PlayerConvertItemEvent));
        typeList.Add(typeof(InventoryAddItemEvent));
        typeList.Add(typeof(InventoryBeginClickItemEvent));
        typeList.Add(typeof(RevealEvent));
        typeList.Add(typeof(DungeonStairsEvent));
        typeList.Add(typeof(LevelUpEvent));
        typeList.Add(typeof(MoveEvent));
        typeList.Add(typeof(AttackEvent));
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(Tutorial03GolemClickEvent));

        messageCount = 0;
    }


    /// <summary>
    /// Removes one glow marker, over or under the fog, from the given cell and kills its pickup
    /// object.
    /// </summary>
    public void killGlow(GridPos _glowPos)
    {
        foreach (PickupBase pickup in GameManager.gridManager.CurrentGrid.GetPickupList(_glowPos.x, _glowPos.y))
        {
            if (pickup.GetType() == typeof(GlowOverFogPickup) || pickup.GetType() == typeof(GlowUnderFogPickup))
            {
                GameManager.gridManager.CurrentGrid.RemovePickup(_glowPos.x, _glowPos.y, pickup);
                pickup.Kill();
                // Only the first matching glow is removed; the loop stops at once, so a second
                // glow on the same cell stays.
                break;
            }
        }

    }

    /// <summary>
    /// Implements ProcessGameEvent
    /// </summary>
    public virtual void ProcessGameEvent(AttackEvent _event)
    {
        // Shows the golem bubble only for a TutorialGolem and only before the first conversion.
        if(_event.enemy.GetType() == typeof(TutorialGolem) && !hasConverted)
        {
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign024_1"),
                null, ImageAlign.left, new Vector2(_event.enemy.GridPosX + Constant.GridWidth / 2 + GameManager.gridManager.CurrentGrid.transform.position.x,
                _event.enemy.GridPosY + Constant.GridHeight / 2 + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);

            // The first such attack stores the golem and makes it pacifist; the
            // Tutorial03GolemClickEvent handed to the effect is handled below and shows the same
            // bubble again.
            if (golem == null)
            {
                golem = _event.enemy;
                golem.Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(golem.Effects, new Tutorial03GolemClickEvent()));
            }
        }
    }
    /// <summary>
    /// Implements ProcessGameEvent
    /// </summary>
    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        // Any enemy death clears a glow left on its cell.
        killGlow(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY));

        if (_event.enemy.GetType() == typeof(TutorialGoo))
        {
            // Killing the goo ends the glow on the fireball glyph in the inventory.
            GameManager.player.Inventory.RemoveGlowingItem(typeof(FireballGlyph));
        }
    }

    /// <summary>
    /// Implements ProcessGameEvent
    /// </summary>
    public virtual void ProcessGameEvent(Tutorial03GolemClickEvent _event)
    {
        // Does nothing until the golem has been stored by an attack.
        if (golem != null)
        {
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign024_1"),
                null, ImageAlign.left, new Vector2(golem.GridPosX + Constant.GridWidth / 2 + GameManager.gridManager.CurrentGrid.transform.position.x,
                golem.GridPosY + Constant.GridHeight / 2 + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
        }
    }

    /// <summary>
    /// Implements ProcessGameEvent
    /// </summary>
    public virtual void ProcessGameEvent(InventoryAddItemEvent _event)
    {
        GridLevel grid = GameManager.gridManager.CurrentGrid;
        // Every item added while cell (1, 5) is still hidden spawns a glow at (1, 6), pointing the
        // player there.
        if (!grid.IsRevealed(1, 5))
        {
            EventManager.AddEvent(new GlowSpawnEvent(grid, new GridPos(1, 6), false));
        }
    }

    /// <summary>
    /// Implements ProcessGameEvent
    /// </summary>
    public virtual void ProcessGameEvent(InventoryBeginClickItemEvent _event)
    {
        // The conversion trail for the glyph appears only once 20 or more gold has been collected,
        // and still appears after the stairs step sets the count to 21.
        if (_event.item.GetType() == typeof(FireballGlyph) && goldCount >= 20)
        {
            // Assumes the panel at index 0 of the panel stack is the player inventory; the cast
            // fails if it is not.
            PlayerInventoryPanel _panel = (PlayerInventoryPanel)GameManager.interfaceManager.PanelStack.GetPanel(0);
            _panel.ShowConversionGlowTrail(typeof(FireballGlyph));
        }
    }

    /// <summary>
    /// Implements ProcessGameEvent
    /// </summary>
    public virtual void ProcessGameEvent(PlayerConvertItemEvent _event)
    {
        // Any conversion shows this bubble above the player, aligned left and narrowed to width 7.
        tempPanel = SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign025"), 
             null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + Constant.GridWidth / 2 + GameManager.gridManager.CurrentGrid.transform.position.x,
             GameManager.player.GridPosY + Constant.GridHeight / 2 + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.left, SpeechBubbleType.game_event);     
        tempPanel.MaxTextWidth = 7;

        // From here on, attacks on the golem stop showing its bubble.
        hasConverted = true;

        EventManager.AddEvent(new GlowSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(3, 5), false));

        // Removing PacifistEffect makes the golem a normal enemy after the player converts an
        // item.
        if (golem != null)
        {
            golem.Effects.RemoveEffect(typeof(PacifistEffect));
        }

    }

    /// <summary>
    /// Implements ProcessGameEvent
    /// </summary>
    public virtual void ProcessGameEvent(GoldPickupEvent _event)
    {
        // Counts every pickup, so the equality check below fires only on the 20th.
        goldCount++;

        // The bubble is placed at the fixed point 5.5, 5.5 plus the grid's world position, not
        // near the player.
        if (goldCount == 20)
        {
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign023"),
                null, ImageAlign.left, new Vector2(5.5f + GameManager.gridManager.CurrentGrid.transform.position.x, 5.5f +
                GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
        }
    }

    /// <summary>
    /// Implements ProcessGameEvent
    /// </summary>
    public virtual void ProcessGameEvent(DungeonStairsEvent _event)
    {
        // Add wall to back door
        if (goldCount == 20)
        {
            // On the stairs after exactly 20 gold, a wall is added at (2, 3) and the wall at (3,
            // 4) is removed.
            EventManager.AddEvent(new WallAddEvent(GameManager.gridManager.CurrentGrid, new GridPos(2, 3)));
            EventManager.AddEvent(new WallRemoveEvent(GameManager.gridManager.CurrentGrid, new GridPos(3, 4)));

            // Moving the count past 20 makes this swap and the gold bubble run only once, while
            // the >= 20 glyph check still passes.
            goldCount = 21;
        }
    }

    /// <summary>
    /// Impliements ProcessGameEvent
    /// </summary>
    public virtual void ProcessGameEvent(RevealEvent _event)
    {
        // The enemy is looked up twice at the revealed cell; the null check must come first so
        // GetType is never called on an empty cell.
        if (_event.grid.GetEnemy(_event.xGridPos, _event.yGridPos) != null && _event.grid.GetEnemy(_event.xGridPos, _event.yGridPos).GetType() == typeof(TutorialGoo))
        {
            gooHit++;

            // First goo reveal: bubble above the player, aligned right, width 8.
            if (gooHit == 1)
            {
                tempPanel = SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign020"), 
                    null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + Constant.GridWidth / 2 + GameManager.gridManager.CurrentGrid.transform.position.x,
                    GameManager.player.GridPosY + Constant.GridHeight / 2 + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.right, SpeechBubbleType.game_event);
                tempPanel.MaxTextWidth = 8;
            }

            // The third goo reveal gives a follow-up hint; the 2nd and any after the 3rd show
            // nothing.
            if (gooHit == 3)
            {
                SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign020_1"),
                    null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + Constant.GridWidth / 2 + GameManager.gridManager.CurrentGrid.transform.position.x,
                    GameManager.player.GridPosY + Constant.GridHeight / 2 + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
            }
        }

        // The glyph glows when (1, 5) is revealed with an enemy on it, and UIRefreshPanelsEvent
        // redraws the inventory to show it.
        if (_event.xGridPos == 1 && _event.yGridPos == 5 && GameManager.gridManager.CurrentGrid.IsEnemy(1, 5))
        {
            GameManager.player.Inventory.AddGlowingItem(typeof(FireballGlyph));
            EventManager.AddEvent(new UIRefreshPanelsEvent());
        }
        // Revealing (3, 5) makes the glyph glow whether or not an enemy is there.
        if (_event.xGridPos == 3 && _event.yGridPos == 5)
        {
            GameManager.player.Inventory.AddGlowingItem(typeof(FireballGlyph));
            EventManager.AddEvent(new UIRefreshPanelsEvent());
        }
    }

    /// <summary>
    /// Implements ProcessGameEvent
    /// </summary>
    public virtual void ProcessGameEvent(LevelUpEvent _event)
    {
        // Every level-up shows this bubble; there is no flag.
        SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign021"),
            null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + Constant.GridWidth / 2 + GameManager.gridManager.CurrentGrid.transform.position.x,
            GameManager.player.GridPosY + Constant.GridHeight / 2 + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
    }

    /// <summary>
    /// Implements ProcessGameEvent
    /// </summary>
    public virtual void ProcessGameEvent(MoveEvent _event)
    {
        // Each position bubble is shown once, only in the main dungeon, and its flag is set only
        // when the bubble appears.
        if (!moved)
        {
            // Stepping on (3, 4) shows a bubble aligned left at width 7.
            if (_event.xGridPos == 3 && _event.yGridPos == 4 && GameManager.gridManager.CurrentGrid.IsMainDungeon)
            {
                tempPanel = SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign024"),
                     null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + Constant.GridWidth / 2 + GameManager.gridManager.CurrentGrid.transform.position.x,
                     GameManager.player.GridPosY + Constant.GridHeight / 2 + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.left, SpeechBubbleType.game_event);
                tempPanel.MaxTextWidth = 7;
                moved = true;
            }
        }
        if (!movedGlyph)
        {
            // Stepping on (1, 7) shows the glyph bubble aligned right at width 8.
            if (_event.xGridPos == 1 && _event.yGridPos == 7 && GameManager.gridManager.CurrentGrid.IsMainDungeon)
            {
                tempPanel = SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign019_2"),
                     null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + Constant.GridWidth / 2 + GameManager.gridManager.CurrentGrid.transform.position.x,
                     GameManager.player.GridPosY + Constant.GridHeight / 2 + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.right, SpeechBubbleType.game_event);
                tempPanel.MaxTextWidth = 8;
                movedGlyph = true;
            }
        }
    }
}
