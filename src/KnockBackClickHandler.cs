/*
 * Runs the knock-back glyph's targeting mode. While registered, this handler stands in for the
 * click handler it was given: it previews the cast on mouse-over and turns a click on a visible
 * enemy into a move plus a mana spend that carries the cast event. Every exit goes through
 * RemoveHandler, which puts the stored old handler back, so the stored handler must be the one
 * this instance replaced.
 */
using UnityEngine;

public class KnockBackClickHandler : GlyphClickHandler
{
    protected GlyphItem glyph;

    public KnockBackClickHandler(GameEventHandler _oldClickHandler, GlyphItem _glyph)
    {
        oldClickHandler = _oldClickHandler;
        glyph = _glyph;


        AnimParticles animToLoad= AnimParticles.CreateNew("textures/particles/spellparticle", 0.5f, 1f, -0.5f, 0.6f, 0.8f, 0.2f, 50, 50, new Color[] { Color.white, new Color(0, 1, 0, 0.8f), new Color(0, 0, 1, 0.6f), new Color(1, 0, 0, 0.4f), new Color(1, 0, 0, 0.2f) }, false, new Vector3(0, -1, 0), new Vector3(1.5f, 2, 0), new Vector3(0, 0, 0), new Vector3(5.0f, 10.0f, 0), true, ParticleShaderEnum.additive, true, 20);

        // Queued at the end of the queue rather than through AddEvent, so the animation load runs
        // after every event already waiting.
        EventManager.AddEventAtEndOfQueue(new AnimSpellLoadEvent(animToLoad ));

        // These registrations let a cast, a right click, an item use or an item drag each end the
        // mode.
        typeList.Add(typeof(KnockBackGlyphCastEvent));
        typeList.Add(typeof(GridRightClickEvent));
        typeList.Add(typeof(InventoryTryUseItemEvent));
        typeList.Add(typeof(InventoryDragItemEvent));
    }

    public override void ProcessGameEvent(GridClickEvent _event)
    {
        int mouseX = _event.mousePos.x;
        int mouseY = _event.mousePos.y;

        //Can we see the enemy you are clicking on
        if (GameManager.gridManager.CurrentGrid.InBounds(mouseX, mouseY) && GameManager.gridManager.CurrentGrid.IsRevealed(mouseX, mouseY) && GameManager.interfaceManager.pathManager.IsValid &&
            GameManager.gridManager.CurrentGrid.IsEnemy(mouseX, mouseY))
        {
            EnemyBase enemy = GameManager.gridManager.CurrentGrid.GetEnemy(mouseX, mouseY);
            bool pacifist = enemy.Effects.CheckEffect(typeof(PacifistEffect));

            // A magic-immune enemy that is not a pacifist matches neither branch, so nothing is
            // queued and the mode stays active. A pacifist ends the mode without spending mana,
            // after the move and after its effect fires its events.
            if (!enemy.IsMagicImmune() && !pacifist)
            {
                EventManager.AddEvent(new MoveEvent(GameManager.interfaceManager.pathManager.CurrentDestination.x, GameManager.interfaceManager.pathManager.CurrentDestination.y));
                // The move is queued first. The cast event rides inside the mana spend, and when
                // it reaches this handler the mode ends.
                EventManager.AddEvent(new SpendManaEvent(GameManager.player,
                    GameManager.player.CalcManaCost(glyph.ManaCost),
                    new KnockBackGlyphCastEvent(GameManager.player, glyph, GameManager.gridManager.CurrentGrid.GetEnemy(mouseX, mouseY))));
            }
            else if (pacifist)
            {
                EventManager.AddEvent(new MoveEvent(GameManager.interfaceManager.pathManager.CurrentDestination.x, GameManager.interfaceManager.pathManager.CurrentDestination.y));
                PacifistEffect tempPacifist = (PacifistEffect)enemy.Effects.GetEffectInstance(typeof(PacifistEffect));
                tempPacifist.FireEvents();
                RemoveHandler();
            }
        }
    }

    /// <summary>
    /// Handles the moving to of the mouse grid.
    /// </summary>
    /// <param name="_event">an MouseOverGridEvent.</param>
    public override void ProcessGameEvent(MouseOverGridEvent _event)
    {
        InterfaceManager manager = GameManager.interfaceManager;
        int gridX = _event.gridPos.x;
        int gridY = _event.gridPos.y;

        // The path is regenerated before the enemy check because that check reads
        // pathManager.IsValid for this cell.
        manager.pathManager.GeneratePath(gridX, gridY);

        manager.PanelStack.RemovePanels(RemoveOnEnum.MouseGridEvent);

        //Draws Description if you can see the enemy your clicking on
        if (GameManager.gridManager.CurrentGrid.InBounds(gridX, gridY) && GameManager.gridManager.CurrentGrid.IsRevealed(gridX, gridY) && GameManager.interfaceManager.pathManager.IsValid &&
            GameManager.gridManager.CurrentGrid.IsEnemy(gridX, gridY))
        {
            EnemyBase enemy = GameManager.gridManager.CurrentGrid.GetEnemy(gridX, gridY);

            if (!enemy.Effects.CheckEffect(typeof(PacifistEffect)))
            {
                // Simulated events only preview the outcome: the same mana spend and cast a click
                // would queue, or an interaction for pacifists.
                EventManager.AddSimulatedEvent(new SpendManaEvent(GameManager.player,
                    GameManager.player.CalcManaCost(glyph.ManaCost),
                    new KnockBackGlyphCastEvent(GameManager.player, glyph, enemy)));
            }
            else
            {
                EventManager.AddSimulatedEvent(new PlayerInteractWithEnemyEvent(GameManager.player, enemy));
            }
        }
    }

    /// <summary>
    /// Handles the casting of Knock back
    /// </summary>
    /// <param name="_event">an KnockBackGlyphCastEvent.</param>
    public virtual void ProcessGameEvent(KnockBackGlyphCastEvent _event)
    {
        RemoveHandler();
    }

    /// <summary>
    /// This function handles a right click for the knock back glyph.
    /// </summary>
    /// <param name="_event">an GridRightClickEvent.</param>
    public virtual void ProcessGameEvent(GridRightClickEvent _event)
    {
        RemoveHandler();
    }

    /// <summary>
    /// Handles the attempted use of an item while in knock back mode.
    /// </summary>
    /// <param name="_event">an InventoryTryUseItemEvent.</param>
    public virtual void ProcessGameEvent(InventoryTryUseItemEvent _event)
    {
        // Ending is deferred to the end of the queue as a synthetic right click, so events already
        // queued still run while this handler is registered.
        EventManager.AddEventAtEndOfQueue(new GridRightClickEvent( new GridPos()));
    }

    /// <summary>
    /// Handles the attempted use of an item while in a knock back mode.
    /// </summary>
    /// <param name="_event">an InventoryDragItemEvent.</param>
    public virtual void ProcessGameEvent(InventoryDragItemEvent _event)
    {
        EventManager.AddEventAtEndOfQueue(new GridRightClickEvent(new GridPos()));
    }

    protected void RemoveHandler()
    {
        
        // Also runs after a successful cast, so the mouse clear and cancel sound are queued then
        // too.
        EventManager.RemoveHandler(this);
        EventManager.AddHandler(oldClickHandler);
        EventManager.AddEvent(new AnimClearMouseEvent());
        EventManager.AddEvent(new AudioKnockBackCancelEvent());
    }
}
