/*
 * A temporary click handler that is swapped in while a compression seal is being applied; it keeps
 * the handler it replaced so it can restore it. The constructor plays a two-layer particle
 * animation. Using a non-stackable inventory item then queues a ShrinkItemEvent, which makes the
 * item stackable, removes the seal and re-adds the item. Right-clicking the grid, dragging an
 * item, or using a seal again cancels. Every exit goes through RemoveHandler, which puts the old
 * handler back.
 */
using UnityEngine;

public class CompressionSealClickHandler : ClickHandler
{
    // The compression seal and the mouse over item this clickhandler has information about.
    private InventoryItem compressionSeal;
    private InventoryItem mouseOverItem;
    private InventorySlot mouseOverSlot;

    public CompressionSealClickHandler(GameEventHandler _oldClickHandler, InventoryItem _compressionSeal)
    {
        oldClickHandler = _oldClickHandler;
        compressionSeal = _compressionSeal;

        mouseOverItem = null;
        mouseOverSlot = null;

        // Detect the mouse input as a way to close the handler.
        typeList.Add(typeof(InventoryTryUseItemEvent));
        // The ShrinkItemEvent queued by this handler is also handled here, so the handler finishes
        // itself once the shrink happens.
        typeList.Add(typeof(ShrinkItemEvent));
        typeList.Add(typeof(GridRightClickEvent));
        typeList.Add(typeof(InventoryDragItemEvent));

        // Do a load of loveliness.
        AnimBase foundation = AnimBase.CreateNew(true);
        AnimParticles particles = 
            AnimParticles.CreateNew("textures/particles/smokeparticle01", 0.2f, 0.35f, 0.2f, 0.65f, 0.1f, 0.3f, 50, 70, 
                new Color[] { new Color(1.0f, 1.0f, 1.0f, 0.0f), 
                new Color(0.73f, 0.47f, 0.12f, 0.8f), new Color(0.60f, 0.35f, 0.09f, 0.6f), new Color(0.5f, 0.3f, 0.4f, 0.4f), 
                new Color(0.0f, 0.0f, 0.0f, 0.0f)}, false, 
                new Vector3(0.0f, -1.3f, 0.0f), new Vector3(1.0f, 1.2f, 0.0f),
                new Vector3(0.0f, -1.0f, 0.0f), new Vector3(0.1f, 0.3f, 0.0f),
                true, ParticleShaderEnum.alpha_blended, true, 20.0f, 
                false);

        foundation.AddChildAnim(particles);

        particles = 
            AnimParticles.CreateNew("textures/particles/sparkleparticle", 0.1f, 0.6f, -0.2f, 0.65f, 0.1f, 0.3f, 20, 25, 
                new Color[] { new Color(0.23f, 0.843f, 0.16f, 1.0f), 
                    new Color(0.094f, 1.0f, 0.00f, 1.0f), new Color(0.113f, 0.619f, 0.058f, 1.0f), 
                    new Color(0.113f, 0.619f, 0.058f, 0.7f), 
                    new Color(0.113f, 0.619f, 0.058f, 0.0f)}, false, 
                new Vector3(0.0f, -0.2f, 0.0f), new Vector3(1.5f, 1.7f, 0.0f),
                new Vector3(0.0f, -1.0f, 0.0f), new Vector3(0.1f, 0.3f, 0.0f),
                true, ParticleShaderEnum.alpha_blended, true, 20.0f, 
                false);

        foundation.AddChildAnim(particles);

        // This is queued at the end of the queue, behind any events that are already pending.
        EventManager.AddEventAtEndOfQueue(new AnimSpellLoadEvent(foundation));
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
    
    /// <summary>
    /// Unlike the normal grid handling, no path is generated. Any mouse-grid panels are simply
    /// removed, so no movement preview appears while the seal is active.
    /// </summary>
    public override void ProcessGameEvent(MouseOverGridEvent _event)
    {
        InterfaceManager interfaceManager = GameManager.interfaceManager;

        // Clear the path.
        interfaceManager.PanelStack.RemovePanels(RemoveOnEnum.MouseGridEvent);
    }

    /// <summary>
    /// Left clicks on the grid are ignored; only a right click cancels the seal.
    /// </summary>
    public override void ProcessGameEvent(GridClickEvent _event)
    {
        // Do nothing.
    }

    /// <summary>
    /// The OR keeps the item's other type flags and only sets Stackable. The seal is removed and
    /// the item is re-added so that the inventory takes in the changed type.
    /// </summary>
    public virtual void ProcessGameEvent(ShrinkItemEvent _event)
    {
        // First, shrink the item
        _event.shrunkItem.ItemType |= InventoryItemType.Stackable;
        // Destroy this.

        EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, _event.compressionSeal));
        EventManager.AddEvent(new InventoryMouseExitItemEvent(mouseOverSlot, mouseOverItem));
        EventManager.AddEvent(new InventoryReAddItemEvent(GameManager.player, _event.shrunkItem));
        
        RemoveHandler();
    }

    public virtual void ProcessGameEvent(GridRightClickEvent _event)
    {
        RemoveHandler();
    }

    public virtual void ProcessGameEvent(InventoryTryUseItemEvent _event)
    {
        // Set before any check, so while this handler is active no inventory use goes ahead in the
        // normal way, on every path.
        _event.canUse = false;

        // Choosing the seal itself, or any other compression seal, cancels instead of shrinking.
        if (_event.item == compressionSeal || _event.item.GetType() == typeof(CompressionSealItem))
        {
            RemoveHandler();
            return;
        }

        // Only shrink things that can't be stacked.
        if ((_event.item.ItemType & InventoryItemType.Stackable) == 0)
        {
            // Items that are already stackable are skipped, and the handler stays active so
            // another item can be chosen.
            EventManager.AddEvent( new ShrinkItemEvent(compressionSeal, _event.item) );
        }
    }



    /// <summary>
    /// The order matters: this handler is removed, the previous one is put back, and then the mouse
    /// animation is cleared.
    /// </summary>
    protected void RemoveHandler()
    {
        EventManager.RemoveHandler(this);
        EventManager.AddHandler(oldClickHandler);

        // Don't forget to reset the mouse.
        EventManager.AddEvent(new AnimClearMouseEvent());
    }
}
