/*
 * Turns the player's clicks into petrify casts while the mode is active. Hovering previews the
 * cost through simulated events. A click queues a walk and then a SpendManaEvent that carries the
 * PetrifyGlyphCastEvent, aimed at either an enemy or a cell. When that cast event comes back
 * through this handler, the mode ends. A right-click ends it too, and an item use or drag ends it
 * by queueing a right-click. Every exit runs RemoveHandler, which puts oldClickHandler back.
 */
using UnityEngine;

/// <summary>
/// Targeting mode for the petrify glyph. An enemy is turned to stone; an empty revealed floor cell
/// is turned into a wall, cast from the cell before it on the path. The previous handler comes
/// back once the cast finishes or the mode is cancelled.
/// </summary>
public class PetrifyClickHandler : GlyphClickHandler
{
    /// <summary>
    /// Each cast and preview charges this glyph's ManaCost, after it goes through the player's
    /// CalcManaCost.
    /// </summary>
    protected GlyphItem glyph;

    public PetrifyClickHandler(GameEventHandler _oldClickHandler, GlyphItem _glyph)
    {
        oldClickHandler = _oldClickHandler;
        glyph = _glyph;

        AnimParticles animToLoad = AnimParticles.CreateNew("textures/particles/spellparticle", 0.5f, 1f, -0.5f, 0.6f, 0.8f, 0.2f, 50, 50, new Color[] { Color.white, new Color(0, 1, 0, 0.8f), new Color(0, 0, 1, 0.6f), new Color(1, 0, 0, 0.4f), new Color(1, 0, 0, 0.2f) }, false, new Vector3(0, -1, 0), new Vector3(1.5f, 2, 0), new Vector3(0, 0, 0), new Vector3(5.0f, 10.0f, 0), true, ParticleShaderEnum.additive, true, 20);
        EventManager.AddEventAtEndOfQueue(new AnimSpellLoadEvent(animToLoad));

        // Only a single click casts.
        typeList.Remove(typeof(GridDoubleClickEvent));

        // This handler listens for the cast event only to close the mode once a paid cast runs. If
        // the mana is short, SpendManaHandler never raises it and targeting stays open.
        typeList.Add(typeof(PetrifyGlyphCastEvent));
        typeList.Add(typeof(GridRightClickEvent));
        typeList.Add(typeof(InventoryTryUseItemEvent));
        typeList.Add(typeof(InventoryDragItemEvent));
    }

    /// <summary>
    /// A floor cell can become a wall when nothing stands or lies on it.
    /// </summary>
    protected bool IsEmptyCell(int _x, int _y)
    {
        // Both tests must pass, so a cell that holds only an item still cannot be walled.
        GridLevel grid = GameManager.gridManager.CurrentGrid;
        return grid.IsClear(_x, _y) && !grid.HasPickups(_x, _y);
    }

    public override void ProcessGameEvent(GridClickEvent _event)
    {
        int x = _event.mousePos.x;
        int y = _event.mousePos.y;
        GridLevel grid = GameManager.gridManager.CurrentGrid;
        PathManager pathManager = GameManager.interfaceManager.pathManager;

        if (!grid.InBounds(x, y) || !grid.IsRevealed(x, y) || !pathManager.IsValid)
        {
            return;
        }

        // Enemy cells are tested first, so an occupied cell never reaches the wall branch.
        if (grid.IsEnemy(x, y))
        {
            EnemyBase enemy = grid.GetEnemy(x, y);
            bool pacifist = enemy.Effects.CheckEffect(typeof(PacifistEffect));

            // A magic-immune enemy that is not pacifist matches neither branch, so the click is
            // ignored and targeting continues.
            if (!enemy.IsMagicImmune() && !pacifist)
            {
                EventManager.AddEvent(new MoveEvent(pathManager.CurrentDestination.x, pathManager.CurrentDestination.y));
                EventManager.AddEvent(new SpendManaEvent(GameManager.player, GameManager.player.CalcManaCost(glyph.ManaCost),
                    new PetrifyGlyphCastEvent(GameManager.player, glyph, enemy)));
            }
            else if (pacifist)
            {
                // For a pacifist enemy, the player walks to it and its effect's events fire
                // instead of a cast. No mana is spent and the mode closes at once.
                EventManager.AddEvent(new MoveEvent(pathManager.CurrentDestination.x, pathManager.CurrentDestination.y));
                PacifistEffect effect = (PacifistEffect)enemy.Effects.GetEffectInstance(typeof(PacifistEffect));
                effect.FireEvents();
                RemoveHandler();
            }
        }
        else if (IsEmptyCell(x, y))
        {
            // The path ends on the target cell itself, so the walk stops one step short of it.
            EventManager.AddEvent(new MoveEvent(pathManager.LastStepButOne.x, pathManager.LastStepButOne.y));
            // For example, if the path ends (4,3), (5,3), the walk stops on (4,3) and the cast
            // targets the clicked (5,3) as a GridPos rather than an enemy.
            EventManager.AddEvent(new SpendManaEvent(GameManager.player, GameManager.player.CalcManaCost(glyph.ManaCost),
                new PetrifyGlyphCastEvent(GameManager.player, glyph, new GridPos(x, y))));
        }
    }

    public override void ProcessGameEvent(MouseOverGridEvent _event)
    {
        InterfaceManager interfaceManager = GameManager.interfaceManager;
        GridLevel grid = GameManager.gridManager.CurrentGrid;

        int x = _event.gridPos.x;
        int y = _event.gridPos.y;

        // The path is rebuilt on every hover, before the guard below, so the click that follows
        // walks the path to this cell.
        interfaceManager.pathManager.GeneratePath(x, y);
        interfaceManager.PanelStack.RemovePanels(RemoveOnEnum.MouseGridEvent);

        if (!grid.InBounds(x, y) || !grid.IsRevealed(x, y) || !interfaceManager.pathManager.IsValid)
        {
            return;
        }

        if (grid.IsEnemy(x, y))
        {
            EnemyBase enemy = grid.GetEnemy(x, y);
            if (!enemy.Effects.CheckEffect(typeof(PacifistEffect)))
            {
                // These are simulated events, so the mana and the cast shown here are only
                // previewed and not applied.
                EventManager.AddSimulatedEvent(new SpendManaEvent(GameManager.player, GameManager.player.CalcManaCost(glyph.ManaCost),
                    new PetrifyGlyphCastEvent(GameManager.player, glyph, enemy)));
            }
            else
            {
                EventManager.AddSimulatedEvent(new PlayerInteractWithEnemyEvent(GameManager.player, enemy));
            }
        }
        else if (IsEmptyCell(x, y))
        {
            EventManager.AddSimulatedEvent(new SpendManaEvent(GameManager.player, GameManager.player.CalcManaCost(glyph.ManaCost),
                new PetrifyGlyphCastEvent(GameManager.player, glyph, new GridPos(x, y))));
        }
    }

    public virtual void ProcessGameEvent(PetrifyGlyphCastEvent _event)
    {
        RemoveHandler();
    }

    public virtual void ProcessGameEvent(GridRightClickEvent _event)
    {
        RemoveHandler();
    }

    public virtual void ProcessGameEvent(InventoryTryUseItemEvent _event)
    {
        // This cancels through a right-click with an empty position, queued at the end; the
        // GridRightClickEvent method above turns it into RemoveHandler.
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
        // The cancel sound plays on every exit, including a finished cast.
        EventManager.AddEvent(new AudioPetrifyCancelEvent(0f));
    }
}
