/*
 * Turns a click on an enemy into a swap cast while the mode is active. The constructor queues the
 * teleport animation load and replaces double-clicks with the cast, cancel and inventory events.
 * Hovering previews cost and cast through simulated events. A click queues the walk and a
 * SpendManaEvent whose success event is the SwapGlyphCastEvent, and that event returning here ends
 * the mode. Every exit runs RemoveHandler, which restores oldClickHandler.
 */
using UnityEngine;

/// <summary>
/// Targeting mode for the swap glyph: the player walks next to the chosen enemy and trades places
/// with it. The previous handler comes back once the cast finishes or the mode is cancelled.
/// </summary>
public class SwapGlyphClickHandler : GlyphClickHandler
{
    /// <summary>
    /// Each cast and preview charges its ManaCost, after the player's CalcManaCost.
    /// </summary>
    protected GlyphItem glyph;

    public SwapGlyphClickHandler(GameEventHandler _oldClickHandler, GlyphItem _glyph)
    {
        oldClickHandler = _oldClickHandler;
        glyph = _glyph;

        // This is queued with AddEvent, whereas the other glyph modes add their particle load at
        // the end of the queue.
        EventManager.AddEvent(new AnimTeleportLoadEvent());
        // Only a single click casts.
        typeList.Remove(typeof(GridDoubleClickEvent));

        typeList.Add(typeof(SwapGlyphCastEvent));
        typeList.Add(typeof(GridRightClickEvent));
        typeList.Add(typeof(InventoryTryUseItemEvent));
        typeList.Add(typeof(InventoryDragItemEvent));
    }

    public override void ProcessGameEvent(GridClickEvent _event)
    {
        int x = _event.mousePos.x;
        int y = _event.mousePos.y;

        // If any test fails, or the click lands on an empty cell, nothing happens and the mode
        // stays open.
        if (GameManager.gridManager.CurrentGrid.InBounds(x, y) && GameManager.gridManager.CurrentGrid.IsRevealed(x, y)
            && GameManager.interfaceManager.pathManager.IsValid
            && GameManager.gridManager.CurrentGrid.IsEnemy(x, y))
        {
            EnemyBase enemy = GameManager.gridManager.CurrentGrid.GetEnemy(x, y);
            bool pacifist = enemy.Effects.CheckEffect(typeof(PacifistEffect));

            // An enemy that is magic-immune and not pacifist matches neither branch, so the click
            // is ignored.
            if (!enemy.IsMagicImmune() && !pacifist)
            {
                // The walk ends beside the enemy, which the swap relies on.
                EventManager.AddEvent(new MoveEvent(GameManager.interfaceManager.pathManager.CurrentDestination.x,
                    GameManager.interfaceManager.pathManager.CurrentDestination.y));
                // If the mana falls short, SpendManaHandler drops the cast, so no
                // SwapGlyphCastEvent arrives and targeting stays open.
                EventManager.AddEvent(new SpendManaEvent(GameManager.player, GameManager.player.CalcManaCost(glyph.ManaCost),
                    new SwapGlyphCastEvent(GameManager.player, glyph, enemy)));
            }
            else if (pacifist)
            {
                // For a pacifist enemy the player walks to it and its effect's events fire. No
                // mana is spent and the mode ends.
                EventManager.AddEvent(new MoveEvent(GameManager.interfaceManager.pathManager.CurrentDestination.x,
                    GameManager.interfaceManager.pathManager.CurrentDestination.y));
                PacifistEffect effect = (PacifistEffect)enemy.Effects.GetEffectInstance(typeof(PacifistEffect));
                effect.FireEvents();
                RemoveHandler();
            }
        }
    }

    public override void ProcessGameEvent(MouseOverGridEvent _event)
    {
        InterfaceManager interfaceManager = GameManager.interfaceManager;

        int x = _event.gridPos.x;
        int y = _event.gridPos.y;

        // The path is rebuilt on each hover, so the next click walks the path to the hovered cell.
        interfaceManager.pathManager.GeneratePath(x, y);
        interfaceManager.PanelStack.RemovePanels(RemoveOnEnum.MouseGridEvent);

        if (GameManager.gridManager.CurrentGrid.InBounds(x, y) && GameManager.gridManager.CurrentGrid.IsRevealed(x, y)
            && GameManager.interfaceManager.pathManager.IsValid
            && GameManager.gridManager.CurrentGrid.IsEnemy(x, y))
        {
            EnemyBase enemy = GameManager.gridManager.CurrentGrid.GetEnemy(x, y);
            if (!enemy.Effects.CheckEffect(typeof(PacifistEffect)))
            {
                EventManager.AddSimulatedEvent(new SpendManaEvent(GameManager.player, GameManager.player.CalcManaCost(glyph.ManaCost),
                    new SwapGlyphCastEvent(GameManager.player, glyph, enemy)));
            }
            else
            {
                // Pacifist enemies preview a plain interaction instead of the swap.
                EventManager.AddSimulatedEvent(new PlayerInteractWithEnemyEvent(GameManager.player, enemy));
            }
        }
    }

    public virtual void ProcessGameEvent(SwapGlyphCastEvent _event)
    {
        RemoveHandler();
    }

    public virtual void ProcessGameEvent(GridRightClickEvent _event)
    {
        RemoveHandler();
    }

    public virtual void ProcessGameEvent(InventoryTryUseItemEvent _event)
    {
        // Using or dragging an item cancels through a right-click queued at the end, which the
        // method above handles.
        EventManager.AddEventAtEndOfQueue(new GridRightClickEvent(new GridPos()));
    }

    public virtual void ProcessGameEvent(InventoryDragItemEvent _event)
    {
        EventManager.AddEventAtEndOfQueue(new GridRightClickEvent(new GridPos()));
    }

    protected void RemoveHandler()
    {
        EventManager.RemoveHandler(this);
        EventManager.AddHandler(oldClickHandler);
        EventManager.AddEvent(new AnimClearMouseEvent());
        // The teleport cancel sound plays on every exit, including a finished swap.
        EventManager.AddEvent(new AudioTeleportCancelEvent(0f));
    }
}
