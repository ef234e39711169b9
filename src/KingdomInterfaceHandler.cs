/// <summary>
/// Carries out UI events in the kingdom hub through a KingdomInterfaceManager and the static
/// KingdomManager. Panels are registered, refreshed, closed and given text, profile and tutorial
/// panels are opened, and toasts are queued, acted on and removed. Messages, and the map's
/// new-quest flag, are held back while InfoCarrier reports a load in progress. On the
/// completed-puzzle event, puzzles from the dungeon just left are marked complete before the
/// explorer guild's panel opens. Several methods are virtual so a subclass can replace single
/// responses.
/// </summary>
public class KingdomInterfaceHandler : GameEventHandler
{
    private KingdomInterfaceManager manager;


    //constructor
    public KingdomInterfaceHandler(KingdomInterfaceManager _manager) : base(1)
    {
        //create type list
        typeList.Add(typeof(UIShowMessageEvent));
        typeList.Add(typeof(UIClosePanelEvent));
        typeList.Add(typeof(UIRefreshPanelEvent));
        typeList.Add(typeof(UISetTextEvent));
        typeList.Add(typeof(UIRegisterPopupPanelEvent));
        typeList.Add(typeof(UIUnregisterPopupPanelEvent));
        typeList.Add(typeof(UILoadProfilePanelEvent));
        typeList.Add(typeof(UIShowProfilePanelEvent));
        typeList.Add(typeof(UIShowProfileCreatePanelEvent));
        typeList.Add(typeof(UIShowBuildingPanelEvent));
        typeList.Add(typeof(UIShowCompletedPuzzleEvent));
        typeList.Add(typeof(UIShowBuildingHelpEvent));
        typeList.Add(typeof(UIShowMenuEvent));
        typeList.Add(typeof(UIadvanceSpeechBubbleEvent));
        typeList.Add(typeof(RefreshKingdomPanelsEvent));
        typeList.Add(typeof(UIShowKingdomEvent));
        typeList.Add(typeof(UIShowMapEvent));
        typeList.Add(typeof(ConfirmChoiceEvent));
        typeList.Add(typeof(UILoadTutorialPanelEvent));
        typeList.Add(typeof(UIToastAddEvent));
        typeList.Add(typeof(UIToastActionEvent));
        typeList.Add(typeof(UIToastRemoveEvent));

        // Assigned after the base constructor has run, so 100 is the priority left in place
        // whatever that constructor set.
        priority = 100;
        manager = _manager;
    }

    public void ProcessGameEvent(UIClosePanelEvent _event)
    {
        // A null panel is ignored, and the reference on the event is left as it is.
        if (_event.panel != null)
        {
        _event.panel.Destroy();
        }
    }

    public void ProcessGameEvent(UIRefreshPanelEvent _event)
    {
        _event.panel.RefreshPanel();
    }

    public void ProcessGameEvent(UIShowMessageEvent _event)
    {
        // Messages that arrive while a load is in progress are dropped, not held for later.
        if (!InfoCarrier.GetInfoCarrier().IsLoading)
        {
            manager.AddMessageToQueue(_event.message);
        }
    }

    public void ProcessGameEvent(UISetTextEvent _event)
    {
        _event.mesh.Text = _event.message;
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

    public void ProcessGameEvent(UILoadProfilePanelEvent _event)
    {
        // The waiting panel and its status text are queued before the profile list load starts.
        EventManager.AddEvent(new UIShowWaitingPanelEvent());
        EventManager.AddEvent(new UIUpdateWaitingPanelEvent(TextManager.getTextManager().GetText("System_GettingProfileList")));


        FileIO fileIO = new FileIO();
        fileIO.LoadProfileList();

        
    }

    public void ProcessGameEvent(UIShowProfilePanelEvent _event)
    {
        ProfilePanel panel = ProfilePanel.CreateNew(_event.profileNames);
        panel.Visible = true;
    }

    public void ProcessGameEvent(UIShowProfileCreatePanelEvent _event)
    {
        ProfileCreatePanel profilePanel = ProfileCreatePanel.CreateNew();
        profilePanel.Visible = true;
    }

    public void ProcessGameEvent(UIShowBuildingPanelEvent _event)
    {
        // The building opens its own panel; this handler only relays the call.
        _event.building.ShowBuildingPanel();
    }

    public void ProcessGameEvent(UIShowCompletedPuzzleEvent _event)
    {
        // Buildings are matched by exact type, so a subclass of ExplorerGuild is not picked up;
        // each match repeats the marking and opens its own panel.
        foreach (BuildingBase b in KingdomManager.kingdom.Buildings)
        {
            if (b.GetType() == typeof(ExplorerGuild))
            {
                foreach (PuzzleBase p in InfoCarrier.GetInfoCarrier().CurrentPuzzleList)
                {
                    // A puzzle counts as done when its dungeon's runtime type equals PrevDungeon;
                    // the guild then receives the whole current list, not only the matches.
                    if (InfoCarrier.GetInfoCarrier().PrevDungeon == p.Dungeon.GetType())
                    {
                        p.IsComplete = true;
                    }
                }
                ((ExplorerGuild)b).ShowBuildingPanel(InfoCarrier.GetInfoCarrier().CurrentPuzzleList);
            }
        }
    }

    public void ProcessGameEvent(UIShowBuildingHelpEvent _event)
    {
        _event.building.ShowHelpPanel();
    }

    public virtual void ProcessGameEvent(RefreshKingdomPanelsEvent _event)
    {
        // Goes through KingdomManager.interfaceManager rather than the manager field, as
        // ShowKingdom and ShowMap do.
        KingdomManager.interfaceManager.RefreshPanels();
    }

    public void ProcessGameEvent(UIShowKingdomEvent _event)
    {
        KingdomManager.interfaceManager.ShowKingdom();
    }

    public void ProcessGameEvent(UIShowMapEvent _event)
    {
        // The map is shown before quest buttons are set up, so the buttons bind to the visible
        // map. Quests with no building are skipped. The map shows the quests, so they count as seen,
        // but not when a load's replayed buildings show it.
        KingdomManager.interfaceManager.ShowMap();
        if (!InfoCarrier.GetInfoCarrier().IsLoading)
        {
            InfoCarrier.GetInfoCarrier().NewQuests = false;
        }

        foreach (QuestBase q in KingdomManager.questManager.CurrentQuests)
        {
            if (q.QuestBuilding != null)
            {
                q.QuestBuilding.SetupButtons();
            }
        }
    }

    public void ProcessGameEvent(ConfirmChoiceEvent _event)
    {
        ConfirmationPanel.CreateNew(_event.message, _event.eventType, _event.eventArgs);
    }

    public virtual void ProcessGameEvent(UIShowMenuEvent _event)
    {
        // The menu is the codex, whose first page holds the menu's buttons. The demo hub keeps no
        // codex (not even that page), so it keeps the plain menu.
        if (KingdomManager.demoMode)
        {
            // Passes false here, where the dungeon handler passes true to MenuPanel.CreateNew.
            MenuPanel.CreateNew(false);
        }
        else
        {
            CodexMainPanel.CreateNew();
        }
    }

    public virtual void ProcessGameEvent(UILoadTutorialPanelEvent _event)
    {
        TutorialPanel.CreateNew(false);
    }

    public virtual void ProcessGameEvent(UIadvanceSpeechBubbleEvent _event)
    {
        // The index is advanced before the refresh, as in the dungeon handler.
        _event.panel.messageIndex++;
        _event.panel.RefreshPanel();
    }

    public virtual void ProcessGameEvent(UIToastAddEvent _event)
    {
        // The three toast methods only forward their panel to KingdomManager.toastManager, which
        // keeps the queue.
        KingdomManager.toastManager.AddToastToQueue(_event.panel);
    }

    public virtual void ProcessGameEvent(UIToastActionEvent _event)
    {
        KingdomManager.toastManager.ToastAction(_event.toastPanel);
    }

    public virtual void ProcessGameEvent(UIToastRemoveEvent _event)
    {
        KingdomManager.toastManager.RemoveToastFromQueue(_event.toastPanel);
    }
}
