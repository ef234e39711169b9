/*
 * Turns clicks on enemies into poison casts while the mode is active. The constructor swaps
 * double-clicks for the cast, cancel and inventory events and loads the spell particles. Hovering
 * previews through simulated events, and a click queues a walk and a SpendManaEvent that wraps the
 * PoisonGlyphCastEvent. Only enemy cells are acted on. Every way out, a finished cast included,
 * goes through RemoveHandler, which restores oldClickHandler.
 */
using UnityEngine;

/// <summary>
/// Targeting mode for the poison glyph: it keeps the glyph that will be cast and returns the
/// previous handler once the cast finishes or the mode is cancelled.
/// </summary>
public class PoisonClickHandler : GlyphClickHandler
{
    /// <summary>
    /// Its ManaCost, passed through the player's CalcManaCost, sets the price of each cast and
    /// preview.
    /// </summary>
    protected GlyphItem glyph;

    public PoisonClickHandler(GameEventHandler _oldClickHandler, GlyphItem _glyph)
    {
        oldClickHandler = _oldClickHandler;
        glyph = _glyph;

        AnimParticles animToLoad = AnimParticles.CreateNew("textures/particles/spellparticle", 0.5f, 1f, -0.5f, 0.6f, 0.8f, 0.2f, 50, 50, new Color[] { Color.white, new Color(0, 1, 0, 0.8f), new Color(0, 0, 1, 0.6f), new Color(1, 0, 0, 0.4f), new Color(1, 0, 0, 0.2f) }, false, new Vector3(0, -1, 0), new Vector3(1.5f, 2, 0), new Vector3(0, 0, 0), new Vector3(5.0f, 10.0f, 0), true, ParticleShaderEnum.additive, true, 20);
        EventManager.AddEventAtEndOfQueue(new AnimSpellLoadEvent(animToLoad));

        // Only a single click casts.
        typeList.Remove(typeof(GridDoubleClickEvent));

        // This handler listens for the cast event only to end the mode once the paid cast runs.
        typeList.Add(typeof(PoisonGlyphCastEvent));
        typeList.Add(typeof(GridRightClickEvent));
        typeList.Add(typeof(InventoryTryUseItemEvent));
        typeList.Add(typeof(InventoryDragItemEvent));
    }

    public override void ProcessGameEvent(GridClickEvent _event)
    {
        int x = _event.mousePos.x;
        int y = _event.mousePos.y;

        // All four tests must hold. Anything else, empty cells included, is ignored and the mode
        // stays open.
        if (GameManager.gridManager.CurrentGrid.InBounds(x, y) && GameManager.gridManager.CurrentGrid.IsRevealed(x, y)
            && GameManager.interfaceManager.pathManager.IsValid
            && GameManager.gridManager.CurrentGrid.IsEnemy(x, y))
        {
            EnemyBase enemy = GameManager.gridManager.CurrentGrid.GetEnemy(x, y);
            bool pacifist = enemy.Effects.CheckEffect(typeof(PacifistEffect));

            // A magic-immune enemy without the pacifist effect falls through both branches, so the
            // click does nothing.
            if (!enemy.IsMagicImmune() && !pacifist)
            {
                // The move is queued ahead of the payment, so the walk to the path's destination
                // comes first.
                EventManager.AddEvent(new MoveEvent(GameManager.interfaceManager.pathManager.CurrentDestination.x,
                    GameManager.interfaceManager.pathManager.CurrentDestination.y));
                // The cast, and the exit it triggers, only happen once the mana is paid.
                EventManager.AddEvent(new SpendManaEvent(GameManager.player, GameManager.player.CalcManaCost(glyph.ManaCost),
                    new PoisonGlyphCastEvent(GameManager.player, glyph, enemy)));
            }
            else if (pacifist)
            {
                // A pacifist target gets a walk and its effect's events instead of a cast. It
                // costs no mana and ends the mode.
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

        // The path is rebuilt on every hover, so the next click walks the path to this cell.
        interfaceManager.pathManager.GeneratePath(x, y);
        interfaceManager.PanelStack.RemovePanels(RemoveOnEnum.MouseGridEvent);

        if (GameManager.gridManager.CurrentGrid.InBounds(x, y) && GameManager.gridManager.CurrentGrid.IsRevealed(x, y)
            && GameManager.interfaceManager.pathManager.IsValid
            && GameManager.gridManager.CurrentGrid.IsEnemy(x, y))
        {
            EnemyBase enemy = GameManager.gridManager.CurrentGrid.GetEnemy(x, y);
            if (!enemy.Effects.CheckEffect(typeof(PacifistEffect)))
            {
                // Previews the cost and outcome without spending anything.
                EventManager.AddSimulatedEvent(new SpendManaEvent(GameManager.player, GameManager.player.CalcManaCost(glyph.ManaCost),
                    new PoisonGlyphCastEvent(GameManager.player, glyph, enemy)));
            }
            else
            {
                // A pacifist enemy previews the plain interaction rather than a cast.
                EventManager.AddSimulatedEvent(new PlayerInteractWithEnemyEvent(GameManager.player, enemy));
            }
        }
    }

    public virtual void ProcessGameEvent(PoisonGlyphCastEvent _event)
    {
        RemoveHandler();
    }

    public virtual void ProcessGameEvent(GridRightClickEvent _event)
    {
        // A right-click ends the mode, whether it is real or queued by the two inventory methods
        // below.
        RemoveHandler();
    }

    public virtual void ProcessGameEvent(InventoryTryUseItemEvent _event)
    {
        // Using or dragging an item cancels through a queued right-click.
        EventManager.AddEventAtEndOfQueue(new GridRightClickEvent(new GridPos()));
    }

    public virtual void ProcessGameEvent(InventoryDragItemEvent _event)
    {
        EventManager.AddEventAtEndOfQueue(new GridRightClickEvent(new GridPos()));
    }

    protected void RemoveHandler()
    {
        // oldClickHandler goes back in as this handler leaves, so normal clicking resumes.
        EventManager.RemoveHandler(this);
        EventManager.AddHandler(oldClickHandler);
        EventManager.AddEvent(new AnimClearMouseEvent());
        // The cancel sound plays on every exit, including a completed cast.
        EventManager.AddEvent(new AudioPoisonCancelEvent(0f));
    }
}
