/*
 * Keeps a list of info panels, with one tab per panel, and shows one panel at a time. panelStack
 * and panelTabs are parallel lists, so entry i in each belongs together. Each tab's click event
 * carries its index i, so adding and removing panels must keep both lists and those indices in
 * step. ShowPanel hides every panel by moving it down, brings the chosen panel back, queues a
 * refresh and raises its tab. lastChosenPanel records the user's choice unless Locked is set, and
 * RemovePanel returns to that panel.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Displays a stack of currently opened map panels
/// </summary>
public class TabbedPanelStack : DDGameObject
{
    // Map panels
    private List<ToggleButton> panelTabs;
    private ToggleButtonGroup panelTabGroup;
    private List<InfoPanelBase> panelStack;
    private List<int> priority;
    private int showingPanel;
    private InfoPanelBase lastChosenPanel;

    private bool locked;
    #region Getters and Setters
    /// <summary>
    /// Gets the index of the shown panel
    /// </summary>
    public int CurrentPanelIndex
    {
        get { return showingPanel; }
    }
    public int Count
    {
        get { return this.panelStack.Count; }
    }
    public InfoPanelBase CurrentPanel
    {
        // Throws when the stack is empty, because showingPanel then has nothing to index.
        get { return this.panelStack[showingPanel]; }
    }

    public int LastSelectedPanelIndex
    {
        // Returns -1 when no panel has been chosen yet or the chosen panel was removed.
        get { return panelStack.IndexOf(lastChosenPanel); }
    }
    public bool Locked
    {
        get
        {
            return locked;
        }
        set
        {
            locked = value;
        }
    }
    #endregion


    public TabbedPanelStack() { }

    /// <summary>
    /// Creates the tabbed panel stack and its background pieces.
    /// </summary>
    public static TabbedPanelStack CreateNew()
    {
        GameObject obj = new GameObject();
        TabbedPanelStack script = (TabbedPanelStack)obj.AddComponent(typeof(TabbedPanelStack));
        script.panelStack = new List<InfoPanelBase>();
        script.panelTabs = new List<ToggleButton>();
        script.panelTabGroup = new ToggleButtonGroup();
        script.priority = new List<int>();

        // The three background sprites are not parented to the stack, so they stay where they are
        // placed and do not move with it. Positions are given in steps of 1/30.
        SpriteBase rightCap = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/gameInfoPanels", new Vector4(918f, 291, 959, 500), 41.0f/30, 209.0f/30);
        rightCap.transform.position = new Vector3(598.0f/30, rightCap.Width, -2.1f);
        rightCap.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 270));

        SpriteBase centerMiddle = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/gameInfoPanels", new Vector4(841f, 291, 875, 593), 34.0f/30, 302.0f/30);
        centerMiddle.transform.position = new Vector3(598.0f/30, 0, -2.1f);

        SpriteBase leftCap = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/gameInfoPanels", new Vector4(876f, 291, 917, 500), 41.0f/30, 209.0f/30);
        // The y term reduces to centerMiddle.Height, which is 302/30.
        leftCap.transform.position = new Vector3(598.0f/30, centerMiddle.Height - leftCap.Width + leftCap.Width, -2.1f);
        leftCap.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 270));
 
        return script;
    }

    public void AddPanel(InfoPanelBase _panel, bool _setAsPreference)
    {
        panelStack.Add(_panel);
        AddChild(_panel);
        _panel.transform.position = new Vector3(19.733334f, 14.0f / 30, -2.5f);

        // The tab frame ids come from the panel's background number. Because + binds before |,
        // background number 3 gives a normal id of 12288|6 and a highlighted id of 12288|7.
        int norID = 12288 | (_panel.BackgroundSpriteNumber * 2);
        int highID = 12288 | (_panel.BackgroundSpriteNumber * 2) + 1;

        ToggleButton panelTab = TabToggleButton.CreateNew(4.1f, 1.1666666f, norID, norID, highID, highID, _panel.GetTabSprite());
        // Count - 1 is the new panel's index, which matches the tab's position in panelTabs.
        panelTab.AddEvent(MouseEventType.mouseClick, typeof(UIChangeTabEvent), this, panelStack.Count - 1);
        AddChild(panelTab);
        panelTabs.Add(panelTab);
        panelTab.Visible = true;
        panelTabGroup.AddButton(panelTab);
        PositionTabs();

        // Makes the new panel the one shown. With _setAsPreference it also becomes
        // lastChosenPanel, unless the stack is locked.
        ShowPanel(_panel, _setAsPreference);
    }


    protected void PositionTabs()
    {
        // Splits 6 units among the tabs. Three tabs get width 2 each, at x 0, 2 and 4, all at z
        // -1.2.
        float buttonWidth = 6.0f / panelTabs.Count;

        for (int i = 0; i < panelTabs.Count; i++)
        {
            TabToggleButton button = (TabToggleButton)panelTabs[i];
            button.transform.localPosition = new Vector3(0.0f + (buttonWidth * i), 0, -1.2f);
            button.Width = buttonWidth;
        }
    }

    public void RefreshPanels()
    {
        foreach (InfoPanelBase infoPanel in this.panelStack)
        {
            infoPanel.RefreshPanel();
        }
    }

    public void RemovePanels(RemoveOnEnum _type)
    {
        for (int i = 0; i < panelStack.Count; i++)
        {
            // Removes every panel that shares any flag bit with _type. The i-- makes the loop
            // check the same index again, since the next panel has moved into it.
            if (((int)panelStack[i].RemoveOn & (int)_type) > 0)
            {
                this.RemovePanel(panelStack[i]);
                i--;
            }
        }
    }

    public void RemovePanels(System.Type _type)
    {
        for (int i = 0; i < panelStack.Count; i++)
        {
            if (panelStack[i].GetType() == _type)
            {
                RemovePanel(panelStack[i]);
                i--;
            }
        }
    }
    public void RemovePanel(InfoPanelBase _panel)
    {
        // The panel must be in the stack. Otherwise IndexOf returns -1 and the indexing below
        // throws.
        int index = panelStack.IndexOf(_panel);
        this.panelStack[index].Visible = false;
        this.panelStack[index].Destroy();
        this.panelStack.RemoveAt(index);
        panelTabGroup.RemoveButton(panelTabs[index]);
        this.panelTabs[index].Destroy();
        this.panelTabs.RemoveAt(index);
        // Tabs after the removed one register their click event again with their new index. Their
        // x shift is overwritten by PositionTabs at the end.
        for (int i = index; i < panelTabs.Count; i++)
        {
            this.panelTabs[i].transform.localPosition += new Vector3(-1, 0, 0);
            this.panelTabs[i].RemoveEvent(MouseEventType.mouseClick, typeof(UIChangeTabEvent));
            this.panelTabs[i].AddEvent(MouseEventType.mouseClick, typeof(UIChangeTabEvent), this, i);

        }
        // Falls back to index 0 if the last chosen panel is gone. If the stack is now empty,
        // no panel is shown.
        if (panelStack.Count > 0) ShowPanel(lastChosenPanel, false);
        PositionTabs();
    }


    public void ShowPanel(InfoPanelBase _panel, bool _wasSelected)
    {
        if (_panel != null)
        {
            if (panelStack.Contains(_panel))
            {
                ShowPanel(panelStack.IndexOf(_panel), _wasSelected);
            }
            else
            {
                ShowPanel(0, _wasSelected);
            }
        }
        else
        {
            ShowPanel(0, _wasSelected);
        }
    }

    public void ShowPanel(int _panelIndex, bool _wasSelected)
    {
        // An index past the end falls back to 0. The stack must not be empty, because panelStack
        // at showingPanel is read below.
        if (panelStack.Count > _panelIndex)
        {
            this.showingPanel = _panelIndex;
        }
        else
        {
            this.showingPanel = 0;
        }
        foreach (InfoPanelBase infoPanel in this.panelStack)
        {
            infoPanel.Visible = false;
            // Hidden panels are moved to y -20 and z 0. The shown panel returns to y 14/30 and z
            // -2.5, the height and depth AddPanel uses.
            infoPanel.transform.position = new Vector3(infoPanel.transform.position.x, -20, 0);
        }
        this.panelStack[showingPanel].Visible = true;
        this.panelStack[showingPanel].transform.position = new Vector3(panelStack[showingPanel].transform.position.x, 14.0f / 30, -2.5f);
        EventManager.AddEventAtEndOfQueue(new UIRefreshPanelEvent(panelStack[showingPanel]));
        this.panelTabGroup.ToggleButtonOn(panelTabs[showingPanel]);
        // PositionTabs resets every tab to z -1.2, so the selected tab has to be raised to -1.5
        // after that call.
        PositionTabs();

        Vector3 position = this.panelTabs[showingPanel].transform.localPosition;
        this.panelTabs[showingPanel].transform.localPosition = new Vector3(position.x, position.y, -1.5f);
        // Only user selections update lastChosenPanel, and only while the stack is unlocked.
        if (_wasSelected && !locked)
        {
            lastChosenPanel = panelStack[showingPanel];
        }
    }

    public InfoPanelBase GetPanel(int _index)
    {
        return this.panelStack[_index];
    }
}
