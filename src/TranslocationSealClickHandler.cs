/*
 * Temporary click mode for a translocation seal that lets the player take a shop's item without
 * buying it. It takes over from the previous click handler and restores it through RemoveHandler
 * after a translocation, a right click, an item drag or a click on a seal. Hovering a valid cell
 * shows shop panels with buying turned off. Clicking queues one TranslocateItemEvent per shop on
 * the cell, and that event trades the seal for the shop item and removes the shop.
 */
using System.Collections.Generic;
using UnityEngine;

public class TranslocationSealClickHandler : ClickHandler
{
    /// <summary>
    /// The seal that started this mode, which is removed from the inventory when a shop item is
    /// taken.
    /// </summary>
    InventoryItem translocationSeal;

    public TranslocationSealClickHandler(GameEventHandler _oldClickHandler, InventoryItem _translocationSeal)
    {
        oldClickHandler = _oldClickHandler;
        translocationSeal = _translocationSeal;
        typeList.Add(typeof(InventoryTryUseItemEvent));
        typeList.Add(typeof(TranslocateItemEvent));
        typeList.Add(typeof(GridRightClickEvent));
        typeList.Add(typeof(InventoryDragItemEvent));

        AnimBase fire;
        AnimParticles particles;
        // Builds one base animation with a smoke layer and a red sparkle layer as children, and
        // queues it to load at the end of the event queue.
        fire = AnimBase.CreateNew(true);
        particles = AnimParticles.CreateNew("textures/particles/smokeparticle01", 0.2f, 0.35f, 0.2f, 0.65f, 0.1f, 0.3f, 50, 70, new Color[] { new Color(1f, 1f, 1f, 0f), new Color(0.73f, 0.47f, 0.12f, 0.8f), new Color(0.6f, 0.35f, 0.09f, 0.6f), new Color(0.5f, 0.3f, 0.4f, 0.4f), new Color(0f, 0f, 0f, 0f) }, false, new Vector3(0f, -1.3f, 0f), new Vector3(1f, 1.2f, 0f), new Vector3(0f, -1f, 0f), new Vector3(0.1f, 0.3f, 0f), true, ParticleShaderEnum.alpha_blended, true, 20f, false);
        fire.AddChildAnim(particles);
        particles = AnimParticles.CreateNew("textures/particles/sparkleparticle", 0.1f, 0.6f, -0.2f, 0.65f, 0.1f, 0.3f, 20, 25, new Color[] { new Color(1f, 0f, 0.141f, 1f), new Color(1f, 0f, 0.164f, 1f), new Color(0.788f, 0f, 0f, 1f), new Color(0.56f, 0f, 0f, 0.7f), new Color(0.4f, 0f, 0f, 0f) }, false, new Vector3(0f, -0.2f, 0f), new Vector3(1.5f, 1.7f, 0f), new Vector3(0f, -1f, 0f), new Vector3(0.1f, 0.3f, 0f), true, ParticleShaderEnum.alpha_blended, true, 20f, false);
        fire.AddChildAnim(particles);
        EventManager.AddEventAtEndOfQueue(new AnimSpellLoadEvent(fire));
    }

    public virtual void ProcessGameEvent(InventoryDragItemEvent _event)
    {
        RemoveHandler();
    }

    public override void ProcessGameEvent(MouseOverGridEvent _event)
    {
        InterfaceManager _manager = GameManager.interfaceManager;
        // Panels from the previous hover are cleared first, so only the current cell's shop panels
        // remain.
        _manager.PanelStack.RemovePanels(RemoveOnEnum.MouseGridEvent);
        _manager.pathManager.GeneratePath(_event.gridPos.x, _event.gridPos.y);
        int posX = _event.gridPos.x;
        int posY = _event.gridPos.y;

        // IsValid is read after GeneratePath has run for this same cell.
        if (GameManager.gridManager.CurrentGrid.InBounds(posX, posY) && GameManager.gridManager.CurrentGrid.IsRevealed(posX, posY) && GameManager.interfaceManager.pathManager.IsValid)
        {
            List<PickupBase> pickupList = GameManager.gridManager.CurrentGrid.GetPickupList(posX, posY);

            foreach (PickupBase _pickup in pickupList)
            {
                ShopInteraction _shop = _pickup as ShopInteraction;
                if (_shop != null)
                {
                    ShopInfoPanel _panel = (ShopInfoPanel)_shop.CreateInfoPanel();
                    // The panel closes on the next grid mouse-over, and buying is disabled in this
                    // mode.
                    _panel.RemoveOn = RemoveOnEnum.MouseGridEvent;
                    _panel.BuyingAllowed = false;
                    _manager.PanelStack.AddPanel(_panel, true);
                }
            }
        }
    }

    public override void ProcessGameEvent(GridClickEvent _event)
    {
        int posX = _event.mousePos.x;
        int posY = _event.mousePos.y;

        if (GameManager.gridManager.CurrentGrid.InBounds(posX, posY) && GameManager.gridManager.CurrentGrid.IsRevealed(posX, posY) && GameManager.interfaceManager.pathManager.IsValid)
        {
            List<PickupBase> pickupList = GameManager.gridManager.CurrentGrid.GetPickupList(posX, posY);

            foreach (PickupBase _pickup in pickupList)
            {
                if (_pickup is ShopInteraction)
                {
                    // Cells with no shop queue nothing, and the mode stays active.
                    EventManager.AddEvent(new TranslocateItemEvent(translocationSeal, (ShopInteraction)_pickup));
                }
            }
        }
    }

    public virtual void ProcessGameEvent(TranslocateItemEvent _event)
    {
        EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, _event.translocationSeal));
        EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, _event.shop.item));
        // The taken item gets extra description text and half its ConversionValue, so 40 becomes
        // 20.
        _event.shop.item.Description = _event.shop.item.Description + " " + TextManager.getTextManager().GetText("InvItemDescription_TranslocationSealExtra");
        _event.shop.item.ConversionValue = _event.shop.item.ConversionValue / 2;
                
        // The shop is marked spent and killed before its pickup is removed from the grid.
        _event.shop.spent = true;
        _event.shop.Kill();

        GameManager.gridManager.CurrentGrid.RemovePickup(_event.shop.gridX, _event.shop.gridY, _event.shop);
        // A move to the emptied shop cell is queued before the mode ends.
        EventManager.AddEvent(new MoveEvent(_event.shop.gridX, _event.shop.gridY));
        RemoveHandler();
    }

    public virtual void ProcessGameEvent(GridRightClickEvent _event)
    {
        RemoveHandler();
    }

    public virtual void ProcessGameEvent(InventoryTryUseItemEvent _event)
    {
        // No item is used while this mode is active. Clicking an item other than a seal leaves the
        // mode running.
        _event.canUse = false;
        // Clicking the seal itself, or any other translocation seal, cancels the mode instead.
        if (_event.item == translocationSeal || _event.item.GetType() == typeof(TranslocationSealItem))
        {
            RemoveHandler();
            return;
        }
    }

    /// <summary>
    /// Unregisters this mode, reinstates the handler it replaced and clears the mouse animation.
    /// </summary>
    protected void RemoveHandler()
    {
        EventManager.RemoveHandler(this);
        EventManager.AddHandler(oldClickHandler);
        EventManager.AddEvent(new AnimClearMouseEvent());
    }
}
