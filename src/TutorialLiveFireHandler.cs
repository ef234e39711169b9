/*
 * Scripts a live-fire tutorial floor by answering game events with glow markers, glowing inventory
 * items, wall changes and a custom death screen. Flags make most glows one-shot, and move01 and
 * move02 together unlock a glow once both tiles have been visited in any order. deathMessage
 * follows progress through kills and level-ups and picks which hint the death screen shows. Adding
 * the handler removes any registered PlayerDeathHandler, so death shows this handler's choice
 * panel with retry and old-tutorial buttons.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class TutorialLiveFireHandler : GameEventHandler
{
    #region Private Variables
    /// <summary>
    /// Set on the first move, so the opening damage and sound happen once.
    /// </summary>
    bool spawned = false;
    bool fireballGlow = false;
    bool fireballCast = false;
    bool escapeGlow = false;
    bool firstkill = false;
    bool clearLvl2 = false;
    /// <summary>
    /// Set on reaching (10, 8) and (10, 10); once both are set, move03 records that the glow at
    /// (11, 8) was spawned.
    /// </summary>
    bool move01 = false;
    bool move02 = false;
    bool move03 = false;
    /// <summary>
    /// Hint index from 0 to 5, added to the key "Tutorial_LiveFireDeath_Hint0" on death; it starts
    /// at 0, so dying before any kill selects Hint00.
    /// </summary>
    int deathMessage; 
    #endregion

    #region Constructors
    public TutorialLiveFireHandler()
        : base(5)
    {
        // Each type listed here is routed to the matching ProcessGameEvent overload below.
        typeList.Add(typeof(MoveEvent));
        typeList.Add(typeof(RevealEvent));
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(DungeonVictoryEvent));
        typeList.Add(typeof(LevelUpEvent));
        typeList.Add(typeof(InventoryAddItemEvent));
        typeList.Add(typeof(SpendManaEvent));
        typeList.Add(typeof(PlayerConvertBonusEvent));
        typeList.Add(typeof(LoadFireballGlyphEvent));
        typeList.Add(typeof(GridRightClickEvent));
        typeList.Add(typeof(InventoryBeginClickItemEvent));
        typeList.Add(typeof(PlayerDeathEvent));
        typeList.Add(typeof(SetDungeonEvent));

    } 
    #endregion

    #region Pre-add Hook
    public override void PreAdditionHook()
    {
        // The base hook runs before the death handler is removed.
        base.PreAdditionHook();

        // Remove the Death screen override of the Tutorial if the player is playing that..
        GameEventHandler deathScreenOverrideHandler = EventManager.GetHandlerByType(typeof(PlayerDeathHandler));
        EventManager.RemoveHandler(deathScreenOverrideHandler);
    } 
    #endregion

    #region Game Events
    /// <summary>
    /// Implements ProcessGameEvent
    /// </summary>
    public virtual void ProcessGameEvent(MoveEvent _event)
    {
        if (!spawned)
        {
            // On the first move the player takes HealthMax - 1 non-combat damage, for example 19
            // out of 20, queued at the end of the event queue.
            EventManager.AddEventAtEndOfQueue(new PlayerNonCombatDamageEvent(GameManager.player, GameManager.player.HealthMax - 1, false));
            EventManager.AddEvent(new AudioWallBreakEvent(0.1f, true));
            spawned = true;
        }

        if (_event.xGridPos == 10 && _event.yGridPos == 8)
        {
            move01 = true;
        }
        if (_event.xGridPos == 10 && _event.yGridPos == 10)
        {
            move02 = true;
        }

        // Both tiles must have been visited, in either order, before the glow at (11, 8) spawns,
        // and only once.
        if (move01 && move02 && !move03)
        {
            EventManager.AddEvent(new GlowSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(11, 8), true));
            move03 = true;
        }
    }

    /// <summary>
    /// Implements ProcessGameEvent
    /// </summary>
    public virtual void ProcessGameEvent(DungeonVictoryEvent _event)
    {
        // Winning the floor opens the wall at (3, 4) and marks it with a glow.
        EventManager.AddEvent(new WallRemoveEvent(GameManager.gridManager.CurrentGrid, new GridPos(3, 4)));
        EventManager.AddEvent(new GlowSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(3, 4), true));
    }

    /// <summary>
    /// Implements ProcessGameEvent
    /// </summary>
    public virtual void ProcessGameEvent(RevealEvent _event)
    {
        // Revealing (16, 10) glows that cell once.
        if (!fireballGlow)
        {
            // Fireball glyph glow on converter bag
            if (_event.xGridPos == 16 && _event.yGridPos == 10) 
            {
                EventManager.AddEvent(new GlowSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(16, 10), true));
                fireballGlow = true;
            }
        }

        // Whichever escape cell is revealed first glows the cell just below it, and the shared
        // flag stops the other from ever glowing.
        if (!escapeGlow)
        {
            if (_event.xGridPos == 8 && _event.yGridPos == 15)
            {
                EventManager.AddEvent(new GlowSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(8, 16), true));
                escapeGlow = true;

            }
            if (_event.xGridPos == 9 && _event.yGridPos == 18)
            {
                EventManager.AddEvent(new GlowSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(9, 19), true));
                escapeGlow = true;

            }
        }

        // No flag here: each reveal of (7, 17) spawns another glow.
        if (_event.xGridPos == 7 && _event.yGridPos == 17)
        {
            EventManager.AddEvent(new GlowSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(7, 17), true));
        }

        // Revealing (15, 13) makes the fireball glyph glow, and the panel refresh shows it.
        if (_event.xGridPos == 15 && _event.yGridPos == 13)
        {
            GameManager.player.Inventory.AddGlowingItem(typeof(FireballGlyph));
            EventManager.AddEvent(new UIRefreshPanelsEvent());
        }

    }

    /// <summary>
    /// Implements ProcessGameEvent
    /// </summary>
    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        // The first kill of any enemy moves the guide glow from (11, 8) to (12, 7).
        if (!firstkill)
        {
            EventManager.AddEvent(new GlowSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(12, 7), true));
            killGlow(new GridPos(11, 8));
            firstkill = true;
        }

        // The checks run from highest to lowest so one death moves deathMessage by at most one
        // step: 0 becomes 1 on any kill, 1 becomes 2 on killing an enemy above level 1, and 2
        // becomes 3 only on killing a TutorialGooLiveFire.
        if(deathMessage == 2 && _event.enemy.GetType() == typeof(TutorialGooLiveFire))
        {
            deathMessage = 3;
        }

        if (deathMessage == 1)
        {
            if (_event.enemy.Level > 1)
            {
                deathMessage = 2;
            }
        }

        if (deathMessage == 0)
        {
            deathMessage = 1;
        }

        // The first level-2 enemy killed swaps the glow at (16, 6), spawned on reaching level 2,
        // for one at (17, 7).
        if (!clearLvl2 && _event.enemy.Level == 2)
        {
            EventManager.AddEvent(new GlowSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(17, 7), true));
            killGlow(new GridPos(16, 6));
            clearLvl2 = true;
        }
    }

    /// <summary>
    /// Implements ProcessGameEvent
    /// </summary>
    public virtual void ProcessGameEvent(LevelUpEvent _event)
    {
        // Level-ups 4 and 5 set the hint index outright, overriding whatever the kill steps
        // reached; level 5 also glows (3, 8).
        if (_event.level == 5)
        {
            EventManager.AddEvent(new GlowSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(3, 8), true));
            deathMessage = 5;
        }

        if (_event.level == 4)
        {
            deathMessage = 4;
        }

        if (_event.level == 2)
        {
            EventManager.AddEvent(new GlowSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(16, 6), true));
        }

    }

    /// <summary>
    /// Implements ProcessGameEvent
    /// </summary>
    public virtual void ProcessGameEvent(InventoryAddItemEvent _event)
    {
        // Picking up a SensationStoneItem makes it and the conversion bar glow until a
        // PlayerConvertBonusEvent clears both.
        if (_event.item.GetType() == typeof(SensationStoneItem))
        {
            GameManager.player.Inventory.AddGlowingItem(typeof(SensationStoneItem));
            GameManager.player.Inventory.SetConversionBarGlow(true);
        }
    }

    /// <summary>
    /// Implements ProcessGameEvent
    /// </summary>
    public virtual void ProcessGameEvent(SpendManaEvent _event)
    {
        // Once any mana is spent, the glyph's target glows are cleared and later
        // LoadFireballGlyphEvents no longer bring them back.
        fireballCast = true;

        GameManager.player.Inventory.RemoveGlowingItem(typeof(FireballGlyph));

        killGlow(new GridPos(15, 13));
        killGlow(new GridPos(17, 13));
    }

    /// <summary>
    /// Implements ProcessGameEvent
    /// </summary>
    public virtual void ProcessGameEvent(PlayerConvertBonusEvent _event)
    {
        GameManager.player.Inventory.RemoveGlowingItem(typeof(SensationStoneItem));
        GameManager.player.Inventory.SetConversionBarGlow(false);
    }

    /// <summary>
    /// Implements ProcessGameEvent
    /// </summary>
    public virtual void ProcessGameEvent(LoadFireballGlyphEvent _event)
    {
        // The target glows at (15, 13) and (17, 13) appear on loading the glyph only while no
        // fireball has been cast.
        if (!fireballCast)
        {
            EventManager.AddEvent(new GlowSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(15, 13), true));
            EventManager.AddEvent(new GlowSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(17, 13), true));
        }
    }

    /// <summary>
    /// Implements ProcessGameEvent
    /// </summary>
    public virtual void ProcessGameEvent(GridRightClickEvent _event)
    {
        // A right-click on the grid clears the same two target glows.
        killGlow(new GridPos(15, 13));
        killGlow(new GridPos(17, 13));
    }

    /// <summary>
    /// Implements ProcessGameEvent
    /// </summary>
    public virtual void ProcessGameEvent(InventoryBeginClickItemEvent _event)
    {
        // Assumes panel 0 is the inventory panel, as in the cast below.
        if (_event.item.GetType() == typeof(SensationStoneItem))
        {
            PlayerInventoryPanel _panel = (PlayerInventoryPanel)GameManager.interfaceManager.PanelStack.GetPanel(0);
            _panel.ShowConversionGlowTrail(typeof(SensationStoneItem));
        }
        
    }

    /// <summary>
    /// Implements ProcessGameEvent
    /// </summary>
    public virtual void ProcessGameEvent(PlayerDeathEvent _event)
    {
        // Replaces the normal death screen with a choice panel holding the old-tutorial button,
        // listed first, and the retry button.
        List<ButtonBase> buttons = new List<ButtonBase>();

        TextButton _retryButton = TextButton.CreateNew(4, 1, TextManager.getTextManager().GetText("System_Button_Retry"));
        // Retry reloads GameplayScene with no change of dungeon.
        _retryButton.AddEvent(MouseEventType.mouseClick, typeof(SwitchSceneEvent), new object[] { "GameplayScene" });

        TextButton _oldTutorialButton = TextButton.CreateNew(4, 1, TextManager.getTextManager().GetText("Tutorial_OldTutorialButton"));
        // The old-tutorial button first sends a SetDungeonEvent for TutorialDungeon01, which this
        // handler's SetDungeonEvent overload records, then switches scene.
        _oldTutorialButton.AddEvent(MouseEventType.mouseClick, typeof(SetDungeonEvent), new object[] { new TutorialDungeon01(), string.Empty, false });
        _oldTutorialButton.AddEvent(MouseEventType.mouseClick, typeof(SwitchSceneEvent), new object[] { "GameplayScene" });

        buttons.Add(_oldTutorialButton);
        buttons.Add(_retryButton);

        // Portrait path is "textures/Portraits/" + race portrait name + "/" + class portrait name,
        // cropped to a 128 by 128 region.
        string s = "textures/Portraits/";
        s += GameManager.player.Race.PortraitName + "/";
        s += GameManager.player.Class.PortraitName;
        SpriteBase _playerPortrait = SpriteLoader.GetSpriteLoader().CreateSprite(s, new Vector4(0, 0, 128, 128), 2, 2);

        // Select the death hint message
        string value = TextManager.getTextManager().GetText("Tutorial_LiveFireDeath_Hint0" + deathMessage.ToString());

        // The hint picked by deathMessage comes first, then a blank line, then the general death
        // text.
        ChoicePanel.CreateNew(value + "\n\n" + TextManager.getTextManager().GetText("Tutorial_LiveFireDeath"), buttons, _playerPortrait, ImageAlign.left);
    }

    /// <summary>
    /// Implements ProcessGameEvent
    /// </summary>
    public virtual void ProcessGameEvent(SetDungeonEvent _event)
    {
        // Ensure the current dungeon is the one tutorial dungeon that is selected
        InfoCarrier.GetInfoCarrier().Dungeon = _event.dungeon.GetType();
    }
    #endregion

    /// <summary>
    /// Helper function to remove glow overfog pickup at the specified grid position
    /// </summary>
    /// <param name="_glowPos"></param>
    public void killGlow(GridPos _glowPos)
    {
        // Unlike the glow helper in Tutorial03Handler, this one removes only GlowOverFogPickup;
        // glows under the fog are left.
        GridLevel grid = GameManager.gridManager.CurrentGrid;
        System.Collections.Generic.List<PickupBase> pickups = grid.GetPickupList(_glowPos.x, _glowPos.y);
        foreach (PickupBase pick in pickups)
        {
            if (pick.GetType() == typeof(GlowOverFogPickup))
            {
                grid.RemovePickup(_glowPos.x, _glowPos.y, pick);
                pick.Kill();
                // Stops after the first match, so at most one glow is removed per call.
                break;
            }
        }
    }
}
