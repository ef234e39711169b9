/*
 * Targeting mode for the wall blast glyph, swapped in for the previous click handler. Hovering a
 * destructible revealed cell queues a simulated mana spend. Clicking one queues a move and the
 * real mana spend carrying the cast event, and the cast itself ends the mode. A right click also
 * ends it, and using or dragging an inventory item queues a right click so it takes the same exit.
 */
using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// Wall blast targeting mode. Only revealed cells flagged Destructible can be targeted.
/// </summary>
public class WallBlastClickHandler : GlyphClickHandler
{
    /// <summary>
    /// The glyph being cast, whose ManaCost feeds CalcManaCost for both the hover and the click
    /// spend.
    /// </summary>
    protected GlyphItem glyph;

    public WallBlastClickHandler(GameEventHandler _oldClickHandler, GlyphItem _glyph)
    {
        oldClickHandler = _oldClickHandler;
        glyph = _glyph;

        AnimParticles particles = AnimParticles.CreateNew("textures/particles/spellparticle", 0.5f, 1f, -0.5f, 0.6f, 0.8f, 0.2f, 50, 50, new Color[] { Color.white, new Color(0f, 1f, 0f, 0.8f), new Color(0f, 0f, 1f, 0.6f), new Color(1f, 0f, 0f, 0.4f), new Color(1f, 0f, 0f, 0.2f) }, false, new Vector3(0f, -1f, 0f), new Vector3(1.5f, 2f, 0f), new Vector3(0f, 0f, 0f), new Vector3(5f, 10f, 0f), true, ParticleShaderEnum.additive, true, 20f, true);
        EventManager.AddEventAtEndOfQueue(new AnimSpellLoadEvent(particles));
        
        // Drops GridDoubleClickEvent from this handler's event types while the mode is active.
        typeList.Remove(typeof(GridDoubleClickEvent));
        typeList.Add(typeof(WallBlastGlyphCastEvent));
        typeList.Add(typeof(GridRightClickEvent));
        typeList.Add(typeof(InventoryTryUseItemEvent));
        typeList.Add(typeof(InventoryDragItemEvent));
    }

    public override void ProcessGameEvent(GridClickEvent _event)
    {
        int posX = _event.mousePos.x;
        int posY = _event.mousePos.y;

        // Unlike the hover check, this also needs a valid path, so a hovered cell can show the
        // simulated spend yet ignore the click.
        if (GameManager.gridManager.CurrentGrid.InBounds(posX, posY) && GameManager.gridManager.CurrentGrid.IsRevealed(posX, posY) && GameManager.interfaceManager.pathManager.IsValid && (GameManager.gridManager.CurrentGrid.GetGridFlags(new GridPos(posX, posY)) & GridFlags.Destructible) > 0)
        {
            EventManager.AddEvent(new MoveEvent(GameManager.interfaceManager.pathManager.CurrentDestination.x, GameManager.interfaceManager.pathManager.CurrentDestination.y));
            // The cast event is passed inside the SpendManaEvent rather than queued on its own.
            EventManager.AddEvent(new SpendManaEvent(GameManager.player, GameManager.player.CalcManaCost(glyph.ManaCost), new WallBlastGlyphCastEvent(GameManager.player, glyph, new GridPos(posX, posY))));
        }
    }

    public override void ProcessGameEvent(MouseOverGridEvent _event)
    {
        InterfaceManager _manager = GameManager.interfaceManager;

        int posX = _event.gridPos.x;
        int posY = _event.gridPos.y;
        _manager.pathManager.GeneratePath(posX, posY, true);
        _manager.PanelStack.RemovePanels(RemoveOnEnum.MouseGridEvent);
        if (GameManager.gridManager.CurrentGrid.InBounds(posX, posY) && GameManager.gridManager.CurrentGrid.IsRevealed(posX, posY) && (GameManager.gridManager.CurrentGrid.GetGridFlags(new GridPos(posX, posY)) & GridFlags.Destructible) > 0)
        {
            // Queued as a simulated event with the same cost and target that a click would use.
            EventManager.AddSimulatedEvent(new SpendManaEvent(GameManager.player, GameManager.player.CalcManaCost(glyph.ManaCost), new WallBlastGlyphCastEvent(GameManager.player, glyph, new GridPos(posX, posY))));
        }
    }

    public virtual void ProcessGameEvent(WallBlastGlyphCastEvent _event)
    {
        RemoveHandler();
    }

    public virtual void ProcessGameEvent(GridRightClickEvent _event)
    {
        RemoveHandler();
    }

    public virtual void ProcessGameEvent(InventoryTryUseItemEvent _event)
    {
        // Instead of removing the mode directly, this queues a right click at the end of the
        // queue, which ends the mode through the GridRightClickEvent handler.
        EventManager.AddEventAtEndOfQueue(new GridRightClickEvent(new GridPos()));
    }

    public virtual void ProcessGameEvent(InventoryDragItemEvent _event)
    {
        EventManager.AddEventAtEndOfQueue(new GridRightClickEvent(new GridPos()));
    }

    /// <summary>
    /// Restores the previous click handler, clears the mouse animation and queues a wall-break
    /// audio cancel with 0f.
    /// </summary>
    protected void RemoveHandler()
    {
        EventManager.RemoveHandler(this);
        EventManager.AddHandler(oldClickHandler);
        EventManager.AddEvent(new AnimClearMouseEvent());
        EventManager.AddEvent(new AudioWallBreakCancelEvent(0f));
    }
}
