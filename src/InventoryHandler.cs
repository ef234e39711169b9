using UnityEngine;

/// <summary>
/// Handles all inventory based events.
/// </summary>
public class InventoryHandler : GameEventHandler
{
    /// <summary>
    /// Set while an item is being dragged; cleared on a successful drop, a grid click or a release
    /// that lands elsewhere.
    /// </summary>
    public InventorySlot draggedSlot;
    public InventorySlot mouseOverSlot;

    protected InventoryItem draggedItem;
    protected InventoryItem mouseOverItem;

    protected DDGameObject  itemInfoPanel;
    protected PlayerInventoryPanel invComparePanel;
    protected TimerObject tooltipOnTimer;
    protected TimerObject tooltipOffTimer;

    /// <summary>
    /// Seconds the pointer must rest on an item before its info panel opens.
    /// </summary>
    protected float tooltipThreshhold;
    /// <summary>
    /// Hover time already credited toward the threshold, so moving between items can open the next
    /// tooltip sooner.
    /// </summary>
    protected float tooltipTimer;

    protected bool mouseIn;

    /// <summary>
    /// Constructor.
    /// </summary>
    public InventoryHandler() : base(1)
    {
        typeList.Add(typeof(InventoryAddItemEvent));
        typeList.Add(typeof(InventoryRemoveItemEvent));
        typeList.Add(typeof(InventoryReAddItemEvent));
        typeList.Add(typeof(InventoryUseItemEvent));
        typeList.Add(typeof(InventoryMouseOverItemEvent));
        typeList.Add(typeof(InventoryMouseExitItemEvent));
        typeList.Add(typeof(ShopMouseOverItemEvent));
        typeList.Add(typeof(ShopMouseExitItemEvent));
        typeList.Add(typeof(InventoryBeginClickItemEvent));
        typeList.Add(typeof(InventoryDragItemEvent));
        typeList.Add(typeof(InventoryDragReleaseEvent));
        typeList.Add(typeof(GridClickEvent));
        typeList.Add(typeof(ConvertButtonEnterEvent));
        typeList.Add(typeof(InventoryTrySetHotkeyEvent));
        typeList.Add(typeof(InventoryShowItemInfoEvent));
        typeList.Add(typeof(InventoryTooltipResetEvent));
        typeList.Add(typeof(InventoryCompareEvent));
        typeList.Add(typeof(InventoryCompareEndEvent));
        typeList.Add(typeof(UIChangeTabEvent));

        draggedSlot = null;
        draggedItem = null;
        mouseOverItem = null;
        mouseOverSlot = null;

        tooltipThreshhold = 0.75f;
    }

    /// <summary>
    /// This function handles when an item is added to the inventory.
    /// </summary>
    /// <param name="_event">an InventoryAddItemEvent.</param>
    public virtual void ProcessGameEvent(InventoryAddItemEvent _event)
    {
        // Only subclasses match, not MonsterHeadItem itself. A quest slot is added first so the
        // head has somewhere to go, and the dungeon exit is queued.
        if (_event.item.GetType().IsSubclassOf(typeof(MonsterHeadItem)))
        {
            _event.player.Inventory.AddSlot(new InventorySlot(_event.player.Inventory, InventoryItemType.Quest));
            EventManager.AddEvent(new DungeonExitEvent());
        }

        // The result is ignored; the panels are refreshed whether or not the item fit.
        bool success = _event.player.Inventory.AddItem(_event.item);

        EventManager.AddEvent(new UIRefreshPanelsEvent());
    }

    /// <summary>
    /// Handles the adding of an item from one slot to a full slot with a specific item remove/added.
    /// </summary>
    /// <param name="_event">An InventoryReAddItemEvent.</param>
    public virtual void ProcessGameEvent(InventoryReAddItemEvent _event)
    {
        bool success = _event.player.Inventory.JuggleItem(_event.item);

        EventManager.AddEvent(new UIRefreshPanelsEvent());
    }

    /// <summary>
    /// This function handles when an item is removed from the inventory.
    /// </summary>
    /// <param name="_event">an InventoryRemoveItemEvent.</param>
    public virtual void ProcessGameEvent(InventoryRemoveItemEvent _event)
    {
        // Forget the drag if the removed item is the one being dragged, so a later drop cannot
        // move an item that has left the inventory.
        if (draggedItem == _event.item)
        {
            draggedItem = null;
        }

        bool success = _event.player.Inventory.RemoveItem(_event.item);

        // A pending tooltip for the removed item would otherwise still fire and show a panel for
        // it.
        if (tooltipOnTimer != null)
        {
            tooltipOnTimer.Destroy();
            tooltipTimer = 0;
        }

        EventManager.AddEvent(new UIRefreshPanelsEvent());
    }

    /// <summary>
    /// This function handles when an item is used.
    /// </summary>
    /// <param name="_event">an InventoryUseItemEvent.</param>
    public virtual void ProcessGameEvent(InventoryUseItemEvent _event)
    {
        // Use is ignored while dragging so a drag cannot also trigger the item.
        if (draggedItem == null)
        {
            _event.item.UseItem();

            EventManager.AddEvent(new UIRefreshPanelsEvent());

            // A synthetic exit followed by a fresh hover rebuilds the tooltip for the item's new
            // state. The re-hover goes to the end of the queue so it runs after the exit and the
            // reset.
            EventManager.AddEvent(new InventoryMouseExitItemEvent(_event.slot, _event.item));
            EventManager.AddEvent(new InventoryTooltipResetEvent());
            
            if (mouseIn)
            {
                EventManager.AddEventAtEndOfQueue(new InventoryMouseOverItemEvent(_event.slot, _event.item));
            }
        }
    }

    /// <summary>
    /// This function handles the mouseOverItem event
    /// </summary>
    /// <param name="_event">an InventoryMouseOverItemEvent.</param>
    public virtual void ProcessGameEvent(InventoryMouseOverItemEvent _event)
    {
        mouseIn = true;
        if (draggedItem == null)
        {
            // Only items owned by the player get the item's own mouse-over hook; other items still
            // update the tooltip state.
            if (_event.item.Owner == GameManager.player)
            {
                _event.item.MouseOverItem();
            }

            mouseOverItem = _event.item;
            mouseOverSlot = _event.slot;
        }

        // Only one pending show-timer at a time. Its delay subtracts time already credited, e.g.
        // 0.75 - 0.75 = 0 shows at once after a recent tooltip.
        if (tooltipOnTimer == null)
        {
            tooltipOnTimer = TimerObject.CreateNew(tooltipThreshhold - tooltipTimer, new InventoryShowItemInfoEvent(_event.item, _event.slot));
        }

        // Hovering again cancels the pending reset, so the credited time survives moving between
        // items.
        if (tooltipOffTimer != null)
        {
            tooltipOffTimer.Destroy();
        }
    }

    /// <summary>
    /// This function handles the mouseExitItem event
    /// </summary>
    /// <param name="_event">an InventoryMouseExitItemEvent.</param>
    public virtual void ProcessGameEvent(InventoryMouseExitItemEvent _event)
    {
        mouseIn = false;
        EventManager.AddEvent(new MouseOverGridEvent(new GridPos()));
        mouseOverItem = null;
        mouseOverSlot = null;

        // If a show-timer was still pending, the tooltip never appeared and the credit drops to 0.
        // If none was pending, the tooltip was up and full credit is kept for the next item.
        if (tooltipOnTimer != null)
        {
            tooltipOnTimer.Destroy();
            tooltipTimer = 0;
        }
        else
        {
            tooltipTimer = tooltipThreshhold;
        }

        if (itemInfoPanel != null)
        {
            itemInfoPanel.Destroy();
        }

        // The credit lasts for one threshold period and is then cleared by the reset event.
        tooltipOffTimer = TimerObject.CreateNew(tooltipThreshhold, new InventoryTooltipResetEvent());
    }

    /// <summary>
    /// This function handles the mouseOverItem event
    /// </summary>
    /// <param name="_event">a ShopMouseOverItemEvent.</param>
    public virtual void ProcessGameEvent(ShopMouseOverItemEvent _event)
    {
        if (draggedItem == null)
        {
            mouseOverItem = _event.item;
            mouseOverSlot = null;
        }

        // Unlike the inventory hover, this creates a timer without checking for one already
        // pending.
        tooltipOnTimer = TimerObject.CreateNew(tooltipThreshhold - tooltipTimer, new InventoryShowItemInfoEvent(_event.item, null));

        if (tooltipOffTimer != null)
        {
            tooltipOffTimer.Destroy();
        }
    }

    /// <summary>
    /// This function handles the mouseExitItem event
    /// </summary>
    /// <param name="_event">a ShopMouseExitItemEvent.</param>
    public virtual void ProcessGameEvent(ShopMouseExitItemEvent _event)
    {
        EventManager.AddEvent(new MouseOverGridEvent(new GridPos()));
        mouseOverItem = null;
        mouseOverSlot = null;

        if (tooltipOnTimer != null)
        {
            tooltipOnTimer.Destroy();
            tooltipTimer = 0;
        }
        else
        {
            tooltipTimer = tooltipThreshhold;
        }

        if (itemInfoPanel != null)
        {
            itemInfoPanel.Destroy();
        }

        tooltipOffTimer = TimerObject.CreateNew(tooltipThreshhold, new InventoryTooltipResetEvent());
    }

    /// <summary>
    /// This function handles the display of item information.
    /// </summary>
    /// <param name="_event">an InventoryShowItemInfoEvent.</param>
    public virtual void ProcessGameEvent(InventoryShowItemInfoEvent _event)
    {
        if (itemInfoPanel != null)
        {
            itemInfoPanel.Destroy();
        }

        // The item panel is built first and then parented under the background sprite; its local
        // offset places it inside the frame.
        ItemInfoPanel infoPanel = ItemInfoPanel.CreateNew(_event.item, ItemInfoDisplayType.full,5.5f,6.2f,6.2f);

        itemInfoPanel = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29707, 6.9333334f, 9.6f);
        itemInfoPanel.AddChild(infoPanel);
        infoPanel.transform.localPosition = new Vector3(0.76666665f, 3.0333333f, -.1f);
        infoPanel.RefreshPanel();

        // Anchors the panel to the top-right of a 20 by 10 world area, shifted left by the compare
        // panel's width when that panel is open.
        Vector3 newPos = new Vector3(20 - itemInfoPanel.Width, 10-itemInfoPanel.Height, -3.0f);
        if (invComparePanel != null)
        {
            newPos += new Vector3(-invComparePanel.Width, 0.0f, 0.0f);
        }
        itemInfoPanel.transform.position = newPos;

        if (_event.slot != null)
        {
            //Description based on items numerical and character hotkeys (if one exists)
            string hotKeyString = string.Empty;
            string keyChar = GameManager.player.Inventory.GetHotKeyString(_event.item.GetType());

            // A numeric key is shown only for usable items in single-item slots, as slotNumber +
            // 1; slot 0 shows "1".
            if (_event.item.Usable && _event.slot.MaxItems == 1)
            {
                hotKeyString = string.Empty + (_event.slot.slotNumber + 1);
            }

            // The comma is added only when a number exists, so an empty keyChar leaves a trailing
            // ", ".
            if (hotKeyString != string.Empty)
            {
                hotKeyString += ", ";
            }
            hotKeyString += keyChar;

            if (hotKeyString != string.Empty)
            {
                infoPanel.AddHotkeyInfo(hotKeyString);
            }
        }
    }

    /// <summary>
    /// This function handles the reset of the total time a player has moused over a tool tip
    /// </summary>
    /// <param name="_event">an InventoryTooltipResetEvent.</param>
    public virtual void ProcessGameEvent(InventoryTooltipResetEvent _event)
    {
        tooltipTimer = 0;
    }

    /// <summary>
    /// This function handles the showing of item comparison.
    /// </summary>
    /// <param name="_event">an InventoryCompareEvent.</param>
    public virtual void ProcessGameEvent(InventoryCompareEvent _event)
    {
        // This event toggles the panel: a second compare event closes it.
        if (invComparePanel == null)
        {
            invComparePanel = PlayerInventoryPanel.CreateNew(GameManager.player, false);
            invComparePanel.transform.position = new Vector3(20 - invComparePanel.Width, 0.46666667f, -2.45f);
            invComparePanel.RefreshPanel();

            //Cover entire screeen to close on mouse over.
            ButtonBase coverButton = ButtonBase.CreateNew(20f, 10f, SpriteLoader.GetSpriteLoader().CreateSprite("textures/Blank", 20, 20, 20, 10));
            coverButton.ButtonEnabled = true;
            invComparePanel.AddChild(coverButton);
            coverButton.transform.position = new Vector3(0, 10, -3);
            coverButton.AddEvent(MouseEventType.mouseOver, typeof(InventoryCompareEndEvent));

            // A second cover spans only the area left of the panel, also closing on mouse-over.
            ButtonBase coverButton2 = ButtonBase.CreateNew(20-invComparePanel.Width, 10f, SpriteLoader.GetSpriteLoader().CreateSprite("textures/Blank", 20, 20, 20 - invComparePanel.Width, 10));
            
            invComparePanel.AddChild(coverButton2);
            coverButton2.transform.position = new Vector3(0, 0, -3);
            coverButton2.AddEvent(MouseEventType.mouseOver, typeof(InventoryCompareEndEvent));

            // Set while the compare panel is open and always cleared by InventoryCompareEndEvent.
            GameManager.interfaceManager.ManualBlocking = true;
        }
        else
        {
            EventManager.AddEvent(new InventoryCompareEndEvent());
        }
    }

    /// <summary>
    /// This function handles the destruction of item comparison.
    /// </summary>
    /// <param name="_event">an InventoryCompareEndEvent.</param>
    public virtual void ProcessGameEvent(InventoryCompareEndEvent _event)
    {
        // The panel reference is not nulled here, so the next compare event's null check depends
        // on what Destroy does to it.
        if (invComparePanel != null)
        {
            invComparePanel.Destroy();
        }

        if (itemInfoPanel != null)
        {
            itemInfoPanel.Destroy();
        }

        GameManager.interfaceManager.ManualBlocking = false;
    }

    /// <summary>
    /// This function handles the change in UI panels and ends compare, if it is currently open.
    /// </summary>
    /// <param name="_event">an UIChangeTabEvent.</param>
    public virtual void ProcessGameEvent(UIChangeTabEvent _event)
    {
        EventManager.AddEvent(new InventoryCompareEndEvent());
    }

    /// <summary>
    /// This function handles the dragging of items.
    /// </summary>
    /// <param name="_event">an InventoryBeginClickItemEvent.</param>
    public virtual void ProcessGameEvent(InventoryBeginClickItemEvent _event)
    {
        if (_event.itemButton != null)
        {
            _event.itemButton.SetDraggedImage(_event.slot,_event.item);
        }
    }

    /// <summary>
    /// This function handles the dragging of items.
    /// </summary>
    /// <param name="_event">an InventoryDragItemEvent.</param>
    public virtual void ProcessGameEvent(InventoryDragItemEvent _event)
    {
        draggedItem = _event.item;
        draggedSlot = _event.slot;

        mouseOverItem = null;
        mouseOverSlot = null;

        // The drag image sits at z -15 so it stays in front of the other UI.
        Vector3 newPosition = Camera.mainCamera.ScreenToWorldPoint(Input.mousePosition);
        newPosition.z = -15f;
        _event.itemButton.SetDragPosition(newPosition);
    }

    /// <summary>
    /// Releases drag item
    /// </summary>
    /// <param name="_event"></param>
    public virtual void ProcessGameEvent(GridClickEvent _event)
    {
        draggedItem = null;
        draggedSlot = null;

        mouseOverItem = null;
        mouseOverSlot = null;
    }

    /// <summary>
    /// This function handles the dragging the mouse out the item panel.
    /// </summary>
    /// <param name="_event">an InventoryDragReleaseEvent.</param>
    public virtual void ProcessGameEvent(InventoryDragReleaseEvent _event)
    {
        if (draggedItem != null)
        {
            //drop to empty slot
            if (_event.slot.CanHoldItem(draggedItem))
            {
                draggedSlot.RemoveItem(draggedItem);
                _event.slot.AddItem(draggedItem);
                draggedItem = null;
                draggedSlot = null;
                EventManager.AddEvent(new UIRefreshPanelsEvent());
            }
            //drop to occupied slot
            else if (_event.slot.CanSwapItems(draggedSlot))
            {
                _event.slot.SwapItems(draggedSlot);
                draggedItem = null;
                draggedSlot = null;
                EventManager.AddEvent(new UIRefreshPanelsEvent());
            }
            else
            {
                draggedItem = null;
                draggedSlot = null;
            }
        }
    }

    /// <summary>
    /// This function handles the enter event in the convert button
    /// </summary>
    /// <param name="_event">an ConvertButtonEnterEvent.</param>
    public virtual void ProcessGameEvent(ConvertButtonEnterEvent _event)
    {
        // Entering the convert button without the left button held means the drag already ended,
        // so the stale dragged item is dropped.
        if (!Input.GetMouseButton(0))
        {
            draggedItem = null;
        }

        if (draggedItem != null && draggedItem.ConversionValue >= 0)
        {
            // A simulated event only previews the conversion; the real one comes from the drag
            // release.
            EventManager.AddSimulatedEvent(new PlayerConvertItemEvent(GameManager.player, draggedItem));
        }
    }

    /// <summary>
    /// This function handles activates as a result of pressing buttons associated with inventory actions.
    /// </summary>
    /// <param name="_event">an InventoryTrySetHotkeyEvent.</param>
    public virtual void ProcessGameEvent(InventoryTrySetHotkeyEvent _event)
    {
        // Hotkeys bind only while hovering a slot. Shop items set mouseOverSlot to null and are
        // excluded.
        if (mouseOverItem != null && mouseOverSlot != null)
        {
            if (mouseOverItem.Usable)
            {
                bool successful = _event.inventory.SetShortCut(_event.keyCode,mouseOverItem.GetType());

                //refreshInfo
                if(successful)
                    EventManager.AddEvent(new InventoryShowItemInfoEvent(mouseOverItem, mouseOverSlot));
            }
        }
    }
}
