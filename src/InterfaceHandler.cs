/// <summary>
/// Turns queued UI events into changes on the dungeon interface and its panel stack. Hovering a
/// revealed grid cell that holds an enemy opens that enemy's info panel. Shop, chest, signpost,
/// quest, pickup, altar, exit and stairs events each open the object's own panel, and a MoveEvent
/// clears the panels marked to go on a move. Signposts and quests do extra work only on their first
/// opening, tracked by a firstTime flag on the object. The remaining methods relay single calls:
/// registering popups, refreshing, closing, switching tabs, setting text, and showing messages,
/// confirmations and menus.
/// </summary>
public class InterfaceHandler : GameEventHandler
{
    /// <summary>
    /// InterfaceManager given to the constructor, used for the mouse cell, the double-click
    /// counter, panel registration and some stack calls; the object panels from shops to stairs are
    /// added through GameManager.interfaceManager instead.
    /// </summary>
    protected InterfaceManager manager;
    protected PlayerObject player;
    protected InventoryItem itemToConvert;
    protected bool waitingForTargetItem;


    //constructor
    public InterfaceHandler(InterfaceManager _manager) : base(900)
    {
        //create type list
        simulatedTypeList.Add(typeof(AttackEvent));
        // Each listed type has a ProcessGameEvent overload below; AttackEvent alone is taken only
        // as a simulated event, and its handler is empty.
        typeList.Add(typeof(MouseOverGridEvent));
        typeList.Add(typeof(RefreshMouseOverGridEvent));
        typeList.Add(typeof(MoveEvent));
        typeList.Add(typeof(PlayerDealMeleeDamageEvent));
        typeList.Add(typeof(PlayerDealSpellDamageEvent));
        typeList.Add(typeof(UIRegisterPopupPanelEvent));
        typeList.Add(typeof(UIUnregisterPopupPanelEvent));
        typeList.Add(typeof(UIAddShopPanel));
        typeList.Add(typeof(UIAddPotionShopPanel));
        typeList.Add(typeof(UIAddChestPanel));
        typeList.Add(typeof(UIAddSignpostPanel));
        typeList.Add(typeof(UIAddQuestPanel));
        typeList.Add(typeof(UIAddPickupPanel));
        typeList.Add(typeof(UIAddAltarPanel));
        typeList.Add(typeof(UIChangeTabEvent));
        typeList.Add(typeof(UIShowMessageEvent));
        typeList.Add(typeof(UIShowSignSpeechBubbleEvent));
        typeList.Add(typeof(UIClosePanelEvent));
        typeList.Add(typeof(UIRefreshPanelEvent));
        typeList.Add(typeof(UISetTextEvent));
        typeList.Add(typeof(UIShowMenuEvent));
        typeList.Add(typeof(UIUnlockTabbedPanelEvent));
        typeList.Add(typeof(UIadvanceSpeechBubbleEvent));
        typeList.Add(typeof(UIRefreshPanelsEvent));
        typeList.Add(typeof(UIAddDungeonExitPanel));
        typeList.Add(typeof(UIAddDungeonBossExitPanel));
        typeList.Add(typeof(UIAddDungeonStairsPanel));
        typeList.Add(typeof(ConfirmChoiceEvent));
        
        //save reference to manager
        manager = _manager;
    }

    //event methods
    public void ProcessSimulatedGameEvent(AttackEvent _event)
    {

    }

    public void ProcessGameEvent(UIUnlockTabbedPanelEvent _event)
    {
        // Clears the lock on the global panel stack; no other method shown here changes it.
        GameManager.interfaceManager.PanelStack.Locked = false;
    }

    public void ProcessGameEvent(RefreshMouseOverGridEvent _event)
    {
        // A negative column skips the re-send; otherwise the stored mouse cell is replayed as a
        // MouseOverGridEvent placed at the end of the queue, behind events already waiting.
        if (manager.MouseGridX >= 0)
        {
            EventManager.AddEventAtEndOfQueue(new MouseOverGridEvent(new GridPos(manager.MouseGridX, manager.MouseGridY)));
        }
    }

    public void ProcessGameEvent(MouseOverGridEvent _event)
    {
        // Both checks must pass, so hidden cells and cells with no enemy open nothing; the panel
        // is added with false, where the object panels below pass true.
        if (GameManager.gridManager.CurrentGrid.IsRevealed(_event.gridPos.x, _event.gridPos.y) && GameManager.gridManager.CurrentGrid.IsEnemy(_event.gridPos.x, _event.gridPos.y))
        {
            EnemyBase enemy = GameManager.gridManager.CurrentGrid.GetEnemy(_event.gridPos.x, _event.gridPos.y);
            manager.PanelStack.AddPanel(enemy.CreateInfoPanel(), false);
        }
    }

    public void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
    {
        // Any player damage, melee or spell, resets the manager's double-click count.
        manager.ResetDoubleClickCounter();
    }

    public void ProcessGameEvent(PlayerDealSpellDamageEvent _event)
    {
        manager.ResetDoubleClickCounter();
    }

    public void ProcessGameEvent(UIRegisterPopupPanelEvent _event)
    {
        manager.RegisterPanel(_event.panel);
        _event.panel.Registered = true;
    }

    public void ProcessGameEvent(UIUnregisterPopupPanelEvent _event)
    {
        manager.UnregisterPanel(_event.panel);
    }

    public void ProcessGameEvent(UIRefreshPanelsEvent _event)
    {
        manager.PanelStack.RefreshPanels();
    }

    public void ProcessGameEvent(UIRefreshPanelEvent _event)
    {
        _event.panel.RefreshPanel();
    }

    public void ProcessGameEvent(MoveEvent _event)
    {
        // Only panels tagged RemoveOnEnum.MoveEvent are removed; all others stay across a move.
        manager.PanelStack.RemovePanels(RemoveOnEnum.MoveEvent);
    }

    public void ProcessGameEvent(UIAddShopPanel _event)
    {
        //add new shop panel
        GameManager.interfaceManager.PanelStack.AddPanel(_event.shop.CreateInfoPanel(), true);
    }

    public void ProcessGameEvent(UIAddPotionShopPanel _event)
    {
        //add new shop panel
        GameManager.interfaceManager.PanelStack.AddPanel(_event.shop.CreateInfoPanel(), true);
    }

    public void ProcessGameEvent(UIAddChestPanel _event)
    {
        //add new chest panel
        GameManager.interfaceManager.PanelStack.AddPanel(_event.chest.CreateInfoPanel(), true);
    }

    public void ProcessGameEvent(UIAddSignpostPanel _event)
    {
        //create the panel
        SignpostPanel newPanel = (SignpostPanel)_event.sign.CreateInfoPanel();
        
        //if first time, create a speech bubble
        if (_event.sign.firstTime)
        {
            // Places the bubble at the centre of the sign's cell in world space: gridX 3 on a grid
            // at x -5 gives 3 + 0.5 - 5 = -1.5, and y is worked out the same way; the sprite is a
            // clone at scale 1.
            SpeechBubblePanel speechBubble = SpeechBubblePanel.CreateNew(_event.sign.message, SpriteLoader.GetSpriteLoader().CloneSprite(_event.sign.Graphic, 1f, 1f), ImageAlign.left, new UnityEngine.Vector2(_event.sign.gridX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.sign.gridY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
            newPanel.attachedPanel = speechBubble;
            // Cleared so later openings show only the panel; UIShowSignSpeechBubbleEvent can still
            // attach a bubble on request.
            _event.sign.firstTime = false;
        }

        //add to stack
        GameManager.interfaceManager.PanelStack.AddPanel(newPanel, true);
    }

    public void ProcessGameEvent(UIShowSignSpeechBubbleEvent _event)
    {
        // Panels that already carry a bubble are skipped, so a repeated request does not stack a
        // second one.
        if (_event.panel.attachedPanel == null )
        {
            SpeechBubblePanel speechBubble = SpeechBubblePanel.CreateNew(_event.panel.sign.message, SpriteLoader.GetSpriteLoader().CloneSprite(_event.panel.sign.Graphic, 1f, 1f), ImageAlign.left, new UnityEngine.Vector2(_event.panel.sign.gridX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.panel.sign.gridY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
            _event.panel.attachedPanel = speechBubble;
        }
    }

    public void ProcessGameEvent(UIAddQuestPanel _event)
    {
        if (_event.quest.firstTime)
        {
            // Builds the quest's questEventType through reflection, with the quest as the only
            // argument. GetConstructors does not guarantee an order, so index 0 is only certain
            // when the type has one public constructor, and Invoke throws if that constructor does
            // not take a single quest-compatible argument.
            System.Reflection.ConstructorInfo[] constructors = _event.quest.questEventType.GetConstructors();
            GameEvent temp = (GameEvent)constructors[0].Invoke(new object[] { _event.quest });
            EventManager.AddEvent(temp);
            // Cleared after the event is queued, so the quest event fires on the first opening
            // only; the panel itself is added on every opening.
            _event.quest.firstTime = false;
        }

        //add to stack
        GameManager.interfaceManager.PanelStack.AddPanel(_event.quest.CreateInfoPanel(), true);
    }

    public void ProcessGameEvent(UIAddPickupPanel _event)
    {
        //add new pickup panel
        GameManager.interfaceManager.PanelStack.AddPanel(_event.item.CreateInfoPanel(), true);
    }

    public void ProcessGameEvent(UIAddAltarPanel _event)
    {
        GameManager.interfaceManager.PanelStack.AddPanel(_event.altar.CreateInfoPanel(), true);
    }

    public void ProcessGameEvent(UIAddDungeonExitPanel _event)
    {
        GameManager.interfaceManager.PanelStack.AddPanel(_event.exit.CreateInfoPanel(), true);
    }

    public void ProcessGameEvent(UIAddDungeonBossExitPanel _event)
    {
        GameManager.interfaceManager.PanelStack.AddPanel(_event.exit.CreateInfoPanel(), true);
    }

    public void ProcessGameEvent(UIAddDungeonStairsPanel _event)
    {
        GameManager.interfaceManager.PanelStack.AddPanel(_event.stairs.CreateInfoPanel(), true);
    }

    public void ProcessGameEvent(UIChangeTabEvent _event)
    {
        //check if specific tab was required
        if (_event.tabIndex >= 0)
        {
            // A non-negative tabIndex wins; any negative value falls back to the tab the event
            // recorded as selected.
            _event.stack.ShowPanel(_event.tabIndex, true);
        }
        else //look for currently highlighted tab
        {
            _event.stack.ShowPanel(_event.selectedTab, true);
        }
    }

    public void ProcessGameEvent(UIClosePanelEvent _event)
    {
        _event.panel.Destroy();
        // Only the event's own reference is cleared; other holders of the panel keep theirs.
        _event.panel = null;
    }

    public void ProcessGameEvent(UISetTextEvent _event)
    {
        _event.mesh.Text = _event.message;
    }

    public void ProcessGameEvent(UIShowMessageEvent _event)
    {
        GameManager.interfaceManager.AddMessageToQueue(_event.message);
    }

    public void ProcessGameEvent(ConfirmChoiceEvent _event)
    {
        // The event type and arguments are handed to the confirmation panel unchanged.
        ConfirmationPanel.CreateNew(_event.message, _event.eventType, _event.eventArgs);
    }

    public void ProcessGameEvent(UIShowMenuEvent _event)
    {
        // As in the hub: the codex, or the plain menu in the demo, which keeps no codex.
        if (GameManager.infoCarrier.DemoMode)
        {
            MenuPanel.CreateNew(true);
        }
        else
        {
            CodexMainPanel.CreateNew();
        }
    }

    public void ProcessGameEvent(UIadvanceSpeechBubbleEvent _event)
    {
        // The index is advanced before the refresh, so the refresh shows the next message.
        _event.panel.messageIndex++;
        _event.panel.RefreshPanel();
    }
}
