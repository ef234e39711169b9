/*
 * Arms a slay item so that the next click on a non-pacifist enemy kills it. A click walks to the
 * enemy, strips its death protection at once, and queues spell damage equal to its current health.
 * It then queues the item's removal and leaves the mode. Hovering previews the same damage as a
 * simulated event. No mana is involved, and cancels call RemoveHandler directly instead of
 * queueing a right-click as the glyph modes do.
 */
using UnityEngine;

/// <summary>
/// Click mode of the slay items (armour wand, whistle): the next enemy clicked is slain outright,
/// and the item is used up.
/// Right-click, a drag or using the item again hands control back to the previous handler.
/// </summary>
public class SlayWandClickHandler : ClickHandler
{
    /// <summary>
    /// On a kill this item is removed from the inventory. Using an item that matches it by
    /// reference or by type cancels the mode.
    /// </summary>
    protected InventoryItem slayItem;

    public SlayWandClickHandler(GameEventHandler _oldClickHandler, InventoryItem _slayItem)
    {
        oldClickHandler = _oldClickHandler;
        slayItem = _slayItem;

        // Only a single click slays.
        typeList.Remove(typeof(GridDoubleClickEvent));
        typeList.Add(typeof(InventoryTryUseItemEvent));
        typeList.Add(typeof(GridRightClickEvent));
        typeList.Add(typeof(InventoryDragItemEvent));

        AnimParticles particles = AnimParticles.CreateNew("textures/particles/sparkleparticle", 0.5f, 1f, -0.5f, 0.6f, 0.8f, 0.2f, 50, 50, new Color[] { Color.yellow, Color.red, new Color(0.5f, 0f, 0f, 1f), new Color(0.5f, 0f, 0f, 0.5f), new Color(0.5f, 0f, 0f, 0f) }, false, new Vector3(0, -1, 0), new Vector3(1.5f, 2, 0), new Vector3(0, 0, 0), new Vector3(5.0f, 10.0f, 0), true, ParticleShaderEnum.additive, true, 20);
        EventManager.AddEventAtEndOfQueue(new AnimSpellLoadEvent(particles));
    }

    /// <summary>
    /// Magic immunity is not tested here.
    /// </summary>
    protected bool CanSlay(EnemyBase _enemy)
    {
        return !_enemy.Effects.CheckEffect(typeof(PacifistEffect));
    }

    public override void ProcessGameEvent(GridClickEvent _event)
    {
        int x = _event.mousePos.x;
        int y = _event.mousePos.y;

        if (GameManager.gridManager.CurrentGrid.InBounds(x, y) && GameManager.gridManager.CurrentGrid.IsRevealed(x, y)
            && GameManager.interfaceManager.pathManager.IsValid
            && GameManager.gridManager.CurrentGrid.IsEnemy(x, y))
        {
            EnemyBase enemy = GameManager.gridManager.CurrentGrid.GetEnemy(x, y);

            // For a pacifist target the player walks to it and its effect's events fire. The item
            // is kept and the mode closes.
            if (enemy.Effects.CheckEffect(typeof(PacifistEffect)))
            {
                EventManager.AddEvent(new MoveEvent(GameManager.interfaceManager.pathManager.CurrentDestination.x,
                    GameManager.interfaceManager.pathManager.CurrentDestination.y));
                PacifistEffect effect = (PacifistEffect)enemy.Effects.GetEffectInstance(typeof(PacifistEffect));
                effect.FireEvents();
                RemoveHandler();
            }
            else if (CanSlay(enemy))
            {
                EventManager.AddEvent(new MoveEvent(GameManager.interfaceManager.pathManager.CurrentDestination.x,
                    GameManager.interfaceManager.pathManager.CurrentDestination.y));
                // The slay animation at the clicked cell is queued after the walk and before the
                // damage.
                EventManager.AddEvent(new AnimSlayEvent(new GridPos(x, y), 0.1f));
                // Death protection is stripped and the hit equals the enemy's health.
                while (enemy.Effects.CheckEffect(typeof(DeathProtectionEffect)))
                {
                    enemy.Effects.RemoveEffect(typeof(DeathProtectionEffect));
                }
                // enemy.Health is read at the click, so an enemy at 7 health is dealt exactly 7.
                EventManager.AddEvent(new PlayerDealSpellDamageEvent(GameManager.player, enemy, enemy.Health, false));
                // The item is queued for removal only on a kill; cancelling keeps it.
                EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, slayItem));
                RemoveHandler();
            }
        }
    }

    public override void ProcessGameEvent(MouseOverGridEvent _event)
    {
        InterfaceManager interfaceManager = GameManager.interfaceManager;

        int x = _event.gridPos.x;
        int y = _event.gridPos.y;

        // The path is rebuilt on every hover, so a following click walks to this cell.
        interfaceManager.pathManager.GeneratePath(x, y);
        interfaceManager.PanelStack.RemovePanels(RemoveOnEnum.MouseGridEvent);

        if (GameManager.gridManager.CurrentGrid.InBounds(x, y) && GameManager.gridManager.CurrentGrid.IsRevealed(x, y)
            && GameManager.interfaceManager.pathManager.IsValid
            && GameManager.gridManager.CurrentGrid.IsEnemy(x, y))
        {
            EnemyBase enemy = GameManager.gridManager.CurrentGrid.GetEnemy(x, y);
            if (enemy.Effects.CheckEffect(typeof(PacifistEffect)))
            {
                EventManager.AddSimulatedEvent(new PlayerInteractWithEnemyEvent(GameManager.player, enemy));
            }
            else if (CanSlay(enemy))
            {
                // This is simulated only: it previews the killing blow without dealing it.
                EventManager.AddSimulatedEvent(new PlayerDealSpellDamageEvent(GameManager.player, enemy, enemy.Health, false));
            }
        }
    }

    public virtual void ProcessGameEvent(GridRightClickEvent _event)
    {
        RemoveHandler();
    }

    public virtual void ProcessGameEvent(InventoryDragItemEvent _event)
    {
        // Dragging cancels at once, not through a queued right-click.
        RemoveHandler();
    }

    public virtual void ProcessGameEvent(InventoryTryUseItemEvent _event)
    {
        // While armed no item is used; using a slay item again cancels the mode.
        _event.canUse = false;
        // A second item of the same type also cancels, not just the armed one.
        if (_event.item == slayItem || _event.item.GetType() == slayItem.GetType())
        {
            RemoveHandler();
        }
    }

    protected void RemoveHandler()
    {
        EventManager.RemoveHandler(this);
        EventManager.AddHandler(oldClickHandler);
        // Unlike the glyph modes, leaving plays no cancel sound.
        EventManager.AddEvent(new AnimClearMouseEvent());
    }
}
