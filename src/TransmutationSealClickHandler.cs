/*
 * Temporary click mode for a transmutation seal that turns an inventory item into gold or breaks a
 * wall. It replaces the previous click handler and restores it after a transmutation, a right
 * click, an item drag or a click on a seal. Using another inventory item queues a
 * TransmuteItemEvent, which pays out one charge or the whole item as gold and adds a conversion
 * bonus. Clicking a revealed wall queues a TransmuteWallEvent between two moves; that event
 * removes the wall and queues a gold spawn.
 */
using UnityEngine;

public class TransmutationSealClickHandler : ClickHandler
{
    InventoryItem transmutationSeal;
    /// <summary>
    /// The constructor starts these at null, and they are passed on as the slot and item of the
    /// mouse-exit event queued during an item transmutation.
    /// </summary>
    InventoryItem mouseOverItem;
    InventorySlot mouseOverSlot;

    public TransmutationSealClickHandler(GameEventHandler _oldClickHandler, InventoryItem _transmutationSeal)
    {
        oldClickHandler = _oldClickHandler;
        transmutationSeal = _transmutationSeal;
        mouseOverItem = null;
        mouseOverSlot = null;
        typeList.Add(typeof(InventoryTryUseItemEvent));
        typeList.Add(typeof(TransmuteItemEvent));
        typeList.Add(typeof(TransmuteWallEvent));
        typeList.Add(typeof(GridRightClickEvent));
        typeList.Add(typeof(InventoryDragItemEvent));

        AnimBase fire;
        AnimParticles particles;
        // Builds a smoke layer and a blue sparkle layer under one base animation, queued to load
        // at the end of the event queue.
        fire = AnimBase.CreateNew(true);
        particles = AnimParticles.CreateNew("textures/particles/smokeparticle01", 0.2f, 0.35f, 0.2f, 0.65f, 0.1f, 0.3f, 50, 70, new Color[] { new Color(1f, 1f, 1f, 0f), new Color(0.73f, 0.47f, 0.12f, 0.8f), new Color(0.6f, 0.35f, 0.09f, 0.6f), new Color(0.5f, 0.3f, 0.4f, 0.4f), new Color(0f, 0f, 0f, 0f) }, false, new Vector3(0f, -1.3f, 0f), new Vector3(1f, 1.2f, 0f), new Vector3(0f, -1f, 0f), new Vector3(0.1f, 0.3f, 0f), true, ParticleShaderEnum.alpha_blended, true, 20f, false);
        fire.AddChildAnim(particles);
        particles = AnimParticles.CreateNew("textures/particles/sparkleparticle", 0.1f, 0.6f, -0.2f, 0.65f, 0.1f, 0.3f, 20, 25, new Color[] { new Color(0f, 0.68f, 1f, 1f), new Color(0f, 0.847f, 1f, 1f), new Color(0f, 0.6f, 0.71f, 1f), new Color(0f, 0.24f, 0.505f, 0.7f), new Color(0f, 0.137f, 0.29f, 0f) }, false, new Vector3(0f, -0.2f, 0f), new Vector3(1.5f, 1.7f, 0f), new Vector3(0f, -1f, 0f), new Vector3(0.1f, 0.3f, 0f), true, ParticleShaderEnum.alpha_blended, true, 20f, false);
        fire.AddChildAnim(particles);
        EventManager.AddEventAtEndOfQueue(new AnimSpellLoadEvent(fire));
    }
	
	public virtual void ProcessGameEvent(InventoryMouseOverItemEvent _event)
    {

    }

    public virtual void ProcessGameEvent(InventoryMouseExitItemEvent _event)
    {

    }
	
    public virtual void ProcessGameEvent(InventoryDragItemEvent _event)
    {
        RemoveHandler();
    }
	
	public override void ProcessGameEvent(MouseOverGridEvent _event)
    {
        // Builds the path with the extra true argument and then clears hover panels. No panels are
        // added in this mode.
        GameManager.interfaceManager.pathManager.GeneratePath(_event.gridPos.x, _event.gridPos.y, true);
        int posX = _event.gridPos.x;
        int posY = _event.gridPos.y;

        GameManager.interfaceManager.pathManager.GeneratePath(posX, posY, true);
        InterfaceManager _manager = GameManager.interfaceManager;
        _manager.PanelStack.RemovePanels(RemoveOnEnum.MouseGridEvent);
    }
	

    public override void ProcessGameEvent(GridClickEvent _event)
    {        
        int posX = _event.mousePos.x;
        int posY = _event.mousePos.y;

        // The cell must be a wall that is in bounds, revealed and reached by a valid path. Any
        // other click does nothing.
        if (GameManager.gridManager.CurrentGrid.IsWall(posX, posY) && GameManager.gridManager.CurrentGrid.InBounds(posX, posY) && GameManager.gridManager.CurrentGrid.IsRevealed(posX, posY) && GameManager.interfaceManager.pathManager.IsValid)
        {
            // Both moves use the path's current destination, one queued before the wall event and
            // one after it.
            EventManager.AddEvent(new MoveEvent(GameManager.interfaceManager.pathManager.CurrentDestination.x, GameManager.interfaceManager.pathManager.CurrentDestination.y));
            EventManager.AddEvent(new TransmuteWallEvent(transmutationSeal, GameManager.gridManager.CurrentGrid, posX, posY));
            EventManager.AddEvent(new MoveEvent(GameManager.interfaceManager.pathManager.CurrentDestination.x, GameManager.interfaceManager.pathManager.CurrentDestination.y));
        }
    }

    public virtual void ProcessGameEvent(TransmuteItemEvent _event)
    {
        EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, _event.transmutationSeal));
        EventManager.AddEvent(new InventoryMouseExitItemEvent(mouseOverSlot, mouseOverItem));
        // Example: 3 charges, Value 30 and ValuePerCharge 10 leave 2 charges and Value 20, and
        // earn 10 gold. With 1 or 0 charges, the whole Value is paid out and the item is removed.
        if (_event.transmuteItem.Charges > 1)
        {
            _event.transmuteItem.Charges--;
            _event.transmuteItem.Value -= _event.transmuteItem.ValuePerCharge;
            EventManager.AddEvent(new EarnGoldEvent(GameManager.player, _event.transmuteItem.ValuePerCharge));
            // Both branches add a ConversionBonusEffect built from the item's ConversionValue.
            GameManager.player.Effects.AddEffectInstance(typeof(ConversionBonusEffect), new ConversionBonusEffect(GameManager.player.Effects, _event.transmuteItem.ConversionValue));
        }
        else
        {
            EventManager.AddEvent(new EarnGoldEvent(GameManager.player, _event.transmuteItem.Value));
            EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, _event.transmuteItem));
            GameManager.player.Effects.AddEffectInstance(typeof(ConversionBonusEffect), new ConversionBonusEffect(GameManager.player.Effects, _event.transmuteItem.ConversionValue));
        }
        RemoveHandler();
    }

    public virtual void ProcessGameEvent(TransmuteWallEvent _event)
    {
        EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, _event.transmutationSeal));

        EventManager.AddEvent(new WallRemoveEvent(_event.grid, new GridPos(_event.gridX, _event.gridY)));
        EventManager.AddEvent(new GoldSpawnEvent(_event.grid, new GridPos(_event.gridX, _event.gridY), 10));
        // Queued at the end of the queue, after the wall removal and gold spawn, so the hover on
        // that cell is run again.
        EventManager.AddEventAtEndOfQueue(new MouseOverGridEvent(new GridPos(_event.gridX, _event.gridY)));
        RemoveHandler();
    }

    public virtual void ProcessGameEvent(GridRightClickEvent _event)
    {
        RemoveHandler();
    }

    public virtual void ProcessGameEvent(InventoryTryUseItemEvent _event)
    {
        // The normal use of every clicked item is blocked, and the clicked item becomes the
        // transmutation target instead.
        _event.canUse = false;
        // Clicking this seal or any other transmutation seal ends the mode rather than transmuting
        // a seal.
        if (_event.item == transmutationSeal || _event.item.GetType() == typeof(TransmutationSealItem))
        {
            RemoveHandler();
            return;
        }
        EventManager.AddEvent(new TransmuteItemEvent(transmutationSeal, _event.item));
    }

    /// <summary>
    /// Unregisters this mode, puts the previous click handler back and clears the mouse animation.
    /// </summary>
    protected void RemoveHandler()
    {
        EventManager.RemoveHandler(this);
        EventManager.AddHandler(oldClickHandler);
        EventManager.AddEvent(new AnimClearMouseEvent());
    }
}
