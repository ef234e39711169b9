/*
 * Applies the shared religion rules: the constructor registers the event types it answers, and
 * each ProcessGameEvent overload handles one of them, often by queuing further events through
 * EventManager. One GodBase is kept per god type so that all altars of a god share it. currentGod
 * marks the worshipped god, and worshipping or converting adds a per-god handler built by
 * reflection. Every piety change passes through the PlayerPietyEvent overload, which applies
 * protection charges, excommunication, clamping and anger. Smashing altars feeds that path a bonus
 * that shrinks with each smash.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class GodHandler : GameEventHandler {
    /// <summary>
    /// Null until the player worships; it is compared with other gods by runtime type, not by
    /// reference.
    /// </summary>
    public GodBase currentGod;
    /// <summary>
    /// Holds at most one god per runtime type, because the altar spawn handler adds a god only when
    /// no entry of the same type exists.
    /// </summary>
    protected List<GodBase> createdGods = new List<GodBase>();
    /// <summary>
    /// Piety granted by the next desecration; the smash handler shows how this and indulgenceBonus
    /// shrink.
    /// </summary>
    protected int desecrateBonus = 30;
    protected int indulgenceBonus = 3;

    protected GridPos godMenuShortcutStartPos;
    /// <summary>
    /// Set only after a shortcut walk to an altar, so releasing the key walks back only in that
    /// case.
    /// </summary>
    protected bool godMenuShortcut = false;

    /// <summary>
    /// Cleared by excommunication and never set back here; it blocks piety gains but not losses.
    /// </summary>
    protected bool canGainPiety = true;

    public GodHandler() : base(1) {
        typeList.Add(typeof(AltarSpawnEvent));

        typeList.Add(typeof(AltarSmashEvent));
        typeList.Add(typeof(AltarSmashLocationEvent));

        typeList.Add(typeof(UIGodMenuEvent));
        typeList.Add(typeof(UISetBoonDescription));
        typeList.Add(typeof(UIRefreshBoonButtonEvent));

        typeList.Add(typeof(GodMenuShortcutEvent));

        typeList.Add(typeof(WorshipGodEvent));
        typeList.Add(typeof(ConvertGodEvent));

        typeList.Add(typeof(PlayerPietyEvent));
        typeList.Add(typeof(GodAngerEvent));

        typeList.Add(typeof(PlayerExcommunicateEvent));

        typeList.Add(typeof(RemoveConsecrateEvent));

        typeList.Add(typeof(AddGodToKingdomEvent));

        currentGod = null;
    }

    public virtual void ProcessGameEvent(AltarSpawnEvent _event) {
        bool found = false;
        GodBase godToUse = _event.god;
        // The event's god is swapped for the stored instance of the same type, so the altar and
        // later handlers use the shared object.
        foreach (GodBase god in createdGods) {
            if (god.GetType() == _event.god.GetType()) {
                found = true;
                godToUse = god;
                _event.god = godToUse;
            }
        }
        if (!found) {
            createdGods.Add(godToUse);
        }

        AltarInteraction item = new AltarInteraction(_event.parentLevel, godToUse);
        // A gridX of -1 asks for a random clear cell, taken from the current grid rather than from
        // parentLevel. If the cell can't hold items, FindRandomSuitableItemPos picks another, and
        // the final cell is written back to the event.
        if (_event.gridX == -1) {
            GridPos _pos = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos();
            _event.gridX = _pos.x;
            _event.gridY = _pos.y;
        }
        GridPos pos = new GridPos(_event.gridX, _event.gridY);
        if (!_event.parentLevel.AllowsItems(_event.gridX, _event.gridY)) {
            pos = _event.parentLevel.FindRandomSuitableItemPos(new GridPos(_event.gridX, _event.gridY));
        }
        _event.gridX = pos.x;
        _event.gridY = pos.y;
        item.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);

        // An altar spawned for the god already being worshipped starts active.
        if (currentGod != null && currentGod.GetType() == item.god.GetType()) {
            item.Activate();
        }
    }
    public virtual void ProcessGameEvent(GodMenuShortcutEvent _event) {
        Debug.Log("God menu shortcut : "+_event.keyDown);
        // On key press, walks to the first altar of the current god on this level that has a valid
        // path. The move is queued before the menu event so the menu opens at the altar.
        if (_event.keyDown) {
            if (currentGod != null) {
                GridLevel _level = GameManager.gridManager.CurrentGrid;
                foreach (AltarInteraction item in currentGod.Altars) {
                    if (item.ParentLevel == _level) {
                        GameManager.interfaceManager.pathManager.GeneratePath(item.gridX, item.gridY);
                        if (GameManager.interfaceManager.pathManager.IsValid) {
                            godMenuShortcut = true;
                            godMenuShortcutStartPos = _event.playerStartLocation;
                            EventManager.AddEvent(new MoveEvent(item.gridX, item.gridY));
                            EventManager.AddEvent(new UIGodMenuEvent(item.god));
                            return;
                        }
                    }
                }
            }
        } else {
            // On key release, walks back to the saved cell if a path exists; the flag is cleared
            // even when there is no path.
            if (godMenuShortcut) {
                GameManager.interfaceManager.pathManager.GeneratePath(godMenuShortcutStartPos.x, godMenuShortcutStartPos.y);
                if (GameManager.interfaceManager.pathManager.IsValid) {
                    EventManager.AddEvent(new MoveEvent(godMenuShortcutStartPos.x, godMenuShortcutStartPos.y));
                }
                godMenuShortcut = false;
            }
        }
    }
    public virtual void ProcessGameEvent(UIGodMenuEvent _event) {
        _event.god.CreateGodMenu();
    }
    public virtual void ProcessGameEvent(UIRefreshBoonButtonEvent _event) {
        // Leaving and re-entering hover makes the button redraw its hover state.
        _event.button.MouseOut();
        _event.button.MouseOver();
    }
    public virtual void ProcessGameEvent(UISetBoonDescription _event) {
        _event.godPanel.CurrentText.Text = _event.boonInfo.description;
        if (_event.boonInfo.repeatable) {
            _event.godPanel.CurrentText.Text = TextManager.getTextManager().GetText("God_Boon_Repeatable") + _event.godPanel.CurrentText.Text;
        }
        _event.godPanel.CurrentText.Width = 9;
        _event.godPanel.CurrentText.Visible = true;

        // The portrait is taken off the outgoing effects display and put on the boon's
        // displayEffects, so it stays visible across boon selections.
        DDGameObject portrait = null;
        portrait = _event.godPanel.Effects.Portrait;
        _event.godPanel.Effects.ClearPortrait();

        _event.godPanel.Effects = _event.boonInfo.displayEffects;

        if (portrait != null) {
            _event.godPanel.Effects.SetPortrait(portrait, true);
        }
        _event.godPanel.Effects.Visible = true;

        // A cost of 5 with a costIncrease of 2 shows 5 (+2); a cost of 0 or less hides the
        // display.
        if (_event.boonInfo.cost > 0) {
            _event.godPanel.PietyCostDisplay.Text = _event.boonInfo.cost + "";
            if (_event.boonInfo.costIncrease > 0) {
                _event.godPanel.PietyCostDisplay.Text = _event.boonInfo.cost + " (+" + _event.boonInfo.costIncrease + ")";
            }
            _event.godPanel.PietyCostDisplay.Visible = true;
        } else {
            _event.godPanel.PietyCostDisplay.Visible = false;
        }

        _event.godPanel.RefreshPanel();
    }
    public virtual void ProcessGameEvent(WorshipGodEvent _event) {
        // The handler type needs a public constructor that takes one GodBase, otherwise
        // GetConstructor returns null. Undead players can't worship, and nothing changes when they
        // try.
        ConstructorInfo godHandlerConstructorInfo = _event.godHandlerType.GetConstructor(new Type[] { typeof(GodBase) });
        if (GameManager.player.Effects.CheckEffect(typeof(PlayerUndeadEffect))) {
            return;
        }
        GameEventHandler godHandler = (GameEventHandler)godHandlerConstructorInfo.Invoke(new object[] { _event.god });
        currentGod = _event.god;
        currentGod.ActivateAltar();
        EventManager.AddHandler(godHandler);
        // OnWorshipEvent is queued after the god handler is added, so that handler can answer it.
        EventManager.AddEvent(new OnWorshipEvent());

        GameManager.interfaceManager.PanelStack.AddPanel(_event.god.CreateInfoPanel(), false);
    }
    public virtual void ProcessGameEvent(ConvertGodEvent _event) {
        // Conversion is refused, with no piety spent, while the player has PaladinHolyWorkEffect
        // or PlayerUndeadEffect.
        if (GameManager.player.Effects.CheckEffect(typeof(PaladinHolyWorkEffect))) {
            return;
        }
        if (GameManager.player.Effects.CheckEffect(typeof(PlayerUndeadEffect))) {
            return;
        }
        EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -_event.pietyCost, true));
        EventManager.RemoveHandler(EventManager.GetHandlerByType(typeof(BaseGodHandler)));

        ConstructorInfo godHandlerConstructorInfo = _event.godHandlerType.GetConstructor(new Type[] { typeof(GodBase) });
        GameEventHandler godHandler = (GameEventHandler)godHandlerConstructorInfo.Invoke(new object[] { _event.god });
        // Deactivates the old god's altars on every level in GridStack. This must run before
        // currentGod is reassigned below, because the check reads the old value. Only pickups
        // whose exact type is AltarInteraction match.
        foreach (GridLevel level in GameManager.gridManager.GridStack) {
            for (int i = 0; i < level.xBlocks; i++) {
                for (int j = 0; j < level.yBlocks; j++) {
                    if (level.HasPickups(i, j)) {
                        foreach (PickupBase item in level.GetPickupList(i, j)) {
                            if (item.GetType() == typeof(AltarInteraction)) {
                                AltarInteraction _item = (AltarInteraction)item;
                                if (currentGod != null && _item.god.GetType() == currentGod.GetType()) {
                                    _item.Deactivate();
                                }
                            }
                        }
                    }
                }
            }
        }

        currentGod = _event.god;
        currentGod.ActivateAltar();
        EventManager.AddHandler(godHandler);

        // Removing any GodActiveInfoPanel first keeps only one god panel on screen.
        GameManager.interfaceManager.PanelStack.RemovePanels(typeof(GodActiveInfoPanel));
        GameManager.interfaceManager.PanelStack.AddPanel(_event.god.CreateInfoPanel(), false);
    }
    public virtual void ProcessGameEvent(PlayerPietyEvent _event) {
        // A loss that isn't a boon cost is absorbed by a GodProtectionEffect if the player has
        // one. GodProtectionEffect is removed and the change is dropped, with no sound and no
        // clamping.
        if (_event.pietyChange < 0 && _event.player.Effects.CheckEffect(typeof(GodProtectionEffect)) && !_event.isBoonCost) {
            _event.player.Effects.RemoveEffect(typeof(GodProtectionEffect));
            return;
        }

        // Losses always apply; gains apply only while canGainPiety holds, though the gain effects
        // below still play.
        if ((canGainPiety && _event.pietyChange > 0) || _event.pietyChange < 0) {
            _event.player.Piety += _event.pietyChange;
            GameManager.interfaceManager.PanelStack.RefreshPanels();
        }

        if (_event.pietyChange > 0) {
            AnimParticles particles = AnimParticles.CreateNewOneShot("textures/Particles/whiteparticle", .1f, .2f, 0, 1, 1, 1, 100, new Color[] { Color.yellow, Color.yellow, Color.yellow, Color.yellow, Color.yellow });
            particles.transform.position = _event.player.transform.position + new Vector3(.5f, .5f, -.5f);
            particles.Play(.01f, false);
            EventManager.AddEvent(new AudioPietyGainEvent());
        }else if (_event.pietyChange < 0 || (_event.isBoonCost)&&_event.pietyChange == 0) {
            EventManager.AddEvent(new AudioPietyLossEvent());
        }
        // Falling below zero angers the current god unless PaladinHolyWorkEffect is active, and
        // then piety is clamped to 0. For example, piety 5 with a change of -8 gives -3, queues
        // GodAngerEvent and ends at 0. The next check clamps piety to PietyMax.
        if (_event.player.Piety < 0) {
            if (!_event.player.Effects.CheckEffect(typeof(PaladinHolyWorkEffect))) {
                EventManager.AddEvent(new GodAngerEvent(_event.player, currentGod));
            }
            _event.player.Piety = 0;
        }
        if (_event.player.Piety > _event.player.PietyMax) {
            _event.player.Piety = _event.player.PietyMax;
        }
    }
    public virtual void ProcessGameEvent(GodAngerEvent _event) {
        _event.god.InvokePunishment();
    }
    public virtual void ProcessGameEvent(AltarSmashLocationEvent _event) {
        AltarInteraction altar = null;
        // If the cell holds several altars, the last one listed is used; with no altar, no event
        // is queued.
        foreach (PickupBase item in _event.grid.GetPickupList(_event.pos.x, _event.pos.y)) {
            if (item is AltarInteraction) {
                altar = (AltarInteraction)item;
            }
        }
        if (altar != null) {
            EventManager.AddEvent(new AltarSmashEvent(GameManager.player, altar, _event.badShitHappens));
        }
    }
    public virtual void ProcessGameEvent(AltarSmashEvent _event) {
        if (_event.altar.isDesecrated) {
            return;
        }

        // The altar's own god punishes the player unless an AgnosticItem is held. Altars already
        // desecrated return early above, so each altar pays out only once.
        if (_event.badShitHappens == true) {
            if (!_event.player.Inventory.HasItemType(typeof(AgnosticItem))) {
                _event.altar.god.InvokePunishment();
            }
        }
        _event.altar.Desecrate();
        // Each protection charge can absorb one later piety loss that isn't a boon cost.
        for (int i = 0; i < indulgenceBonus; i++) {
            _event.player.Effects.AddEffect(typeof(GodProtectionEffect));
        }
        // The bonus passes through PlayerPietyEvent, so excommunication blocks it; it is logged
        // only while a god is worshipped.
        int pietyGain = desecrateBonus;
        if (currentGod != null) {
            currentGod.AddPietyMessage(TextManager.getTextManager().GetText("God_PietyLog_SmashRival"), pietyGain);
        }
        EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, pietyGain));
        // Successive smashes give 30, 20, 10 and then 0 piety, and 3, 2, 1 and then 0 charges; the
        // clamps hold both at 0 afterwards.
        desecrateBonus -= 10;
        indulgenceBonus--;

        if (desecrateBonus < 0) {
            desecrateBonus = 0;
        }
        if (indulgenceBonus < 0) {
            indulgenceBonus = 0;
        }
        EventManager.AddEvent(new MoveEvent(_event.player.GridPosX, _event.player.GridPosY));
        EventManager.AddEvent(new AudioWallBreakEvent(.01f));
    }

    public virtual void ProcessGameEvent(PlayerExcommunicateEvent _event) {
        canGainPiety = false;
    }

    public virtual void ProcessGameEvent(RemoveConsecrateEvent _event) {
        if (GameManager.player.Effects.CheckEffect(typeof(BlessStrikeEffect))) {
            GameManager.player.Effects.RemoveEffect(typeof(BlessStrikeEffect));
        }
    }

    public virtual void ProcessGameEvent(AddGodToKingdomEvent _event) {
        // The save is queued at the end of the queue and is skipped while a profile is loading.
        KingdomManager.kingdom.Gods.Add(_event.god);
        if (!InfoCarrier.GetInfoCarrier().IsLoading) {
            EventManager.AddEventAtEndOfQueue(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().ProfileName));
        }

        AccoladeBase accolade = new FaithlessAccolade();
        EventManager.AddEvent(new AccoladeAvailableEvent(accolade));
        EventManager.AddEvent(new CodexAddGodMainEntryEvent(_event.god));
    }
}
