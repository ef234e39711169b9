using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Targeting mode for the fireball glyph: it keeps the glyph that will be cast and returns the
/// previous handler once the cast finishes or the mode is cancelled.
/// </summary>
public class FireballClickHandler : GlyphClickHandler
{
    // Keep track of the still-attached glyph.
    protected GlyphItem glyph;
    

    public FireballClickHandler(GameEventHandler _oldClickHandler, GlyphItem _glyph)
    {
        oldClickHandler = _oldClickHandler;
        glyph = _glyph;

        EventManager.AddEvent(new AnimFireballLoadEvent());
        // A double click is no longer handled, so only a single click fires the fireball.
        typeList.Remove(typeof(GridDoubleClickEvent));

        //The fireball cast lets us remove whenever.
        typeList.Add(typeof(FireballGlyphCastEvent));
        typeList.Add(typeof(GridRightClickEvent));
        typeList.Add(typeof(InventoryTryUseItemEvent));
        typeList.Add(typeof(InventoryDragItemEvent));
    }

    public override void ProcessGameEvent(GridClickEvent _event)
    {
        int x = _event.mousePos.x;
        int y = _event.mousePos.y;

        // In bounds, revealed, moveable and enemy? Collect it and go!
        if (GameManager.gridManager.CurrentGrid.InBounds(x, y) && GameManager.gridManager.CurrentGrid.IsRevealed(x, y)
            && GameManager.interfaceManager.pathManager.IsValid
            && GameManager.gridManager.CurrentGrid.IsEnemy(x, y))
        {
            // Get a reference to the enemy.
            EnemyBase enemy = GameManager.gridManager.CurrentGrid.GetEnemy(x, y);
            bool pacifist = enemy.Effects.CheckEffect(typeof(PacifistEffect));
            // If not immune to magic and not pacifist, use the glyph normally.
            if (!enemy.IsMagicImmune() && !pacifist)
            {
                // Move to the spot and then check for manna.
                EventManager.AddEvent(new MoveEvent(GameManager.interfaceManager.pathManager.CurrentDestination.x,
                    GameManager.interfaceManager.pathManager.CurrentDestination.y));
                // Casting is wrapped in a mana spend, so the FireballGlyphCastEvent, and the exit
                // it triggers, only runs if the spend succeeds. The mode stays open if mana runs
                // short.
                EventManager.AddEvent(new SpendManaEvent(GameManager.player,GameManager.player.CalcManaCost(glyph.ManaCost),
                    new FireballGlyphCastEvent(GameManager.player, glyph, enemy)));
            }
            // Pacifist check.
            else if (pacifist)
            {
                // Move to that destination, attack the pacifist.
                EventManager.AddEvent(new MoveEvent(GameManager.interfaceManager.pathManager.CurrentDestination.x,
                    GameManager.interfaceManager.pathManager.CurrentDestination.y));
                // A pacifist enemy gets its own events instead of a fireball, and the mode closes
                // without spending mana.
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

        // Generate a path.
        interfaceManager.pathManager.GeneratePath(x, y);

        // Remove the old handler if possible
        interfaceManager.PanelStack.RemovePanels(RemoveOnEnum.MouseGridEvent);
        
        // if there was a valid path, handle it
        if (GameManager.gridManager.CurrentGrid.InBounds(x, y) && GameManager.gridManager.CurrentGrid.IsRevealed(x, y)
            && GameManager.interfaceManager.pathManager.IsValid
            && GameManager.gridManager.CurrentGrid.IsEnemy(x, y))
        {
            EnemyBase enemy = GameManager.gridManager.CurrentGrid.GetEnemy(x, y);
            if (!enemy.Effects.CheckEffect(typeof(PacifistEffect)))
            {
                // The simulated events only preview cost and outcome and do not spend mana.
                EventManager.AddSimulatedEvent(new SpendManaEvent(GameManager.player, GameManager.player.CalcManaCost(glyph.ManaCost),
                    new FireballGlyphCastEvent(GameManager.player, glyph, enemy)));
            }
            else
            {
                EventManager.AddSimulatedEvent(new PlayerInteractWithEnemyEvent(GameManager.player, enemy));
            }
        }
        
    }

    public virtual void ProcessGameEvent(FireballGlyphCastEvent _event)
    {
        RemoveHandler();
    }

    public virtual void ProcessGameEvent(GridRightClickEvent _event)
    {
        // This K.O's the old click handler, but doesn't cause the action, so you have to click again.
        RemoveHandler();
    }
    
    public virtual void ProcessGameEvent(InventoryTryUseItemEvent _event)
    {
        // Queues a right-click at the end so the mode closes through the cancel path after the
        // current events finish.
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

        // The fireball audio loop must be stopped on every exit, or it keeps playing after the
        // mode ends.
        EventManager.AddEvent(new AudioFireballEndLoopEvent(0.0f));
    }
    
}
