/*
 * Turns grid mouse input into game events. A single click on a revealed, in-bounds cell with a
 * valid path queues a move to the path's destination; if an enemy stands on the clicked cell, it
 * either fires its pacifist events or queues an attack. A double click also accepts the player's
 * own cell, and then picks up the first usable pickup there or takes dungeon stairs. Hovering
 * rebuilds the path, clears hover panels and previews an attack on a revealed enemy. Both click
 * handlers queue a hover event at the end of the queue to refresh that preview.
 */
using UnityEngine;

public class ClickHandler : GameEventHandler
{
    protected GameEventHandler oldClickHandler;

    public ClickHandler() : base(1)
    {
        oldClickHandler = null;
        typeList.Add(typeof(GridClickEvent));
        typeList.Add(typeof(GridDoubleClickEvent));
        typeList.Add(typeof(MouseOverGridEvent));
    }

    public GameEventHandler OldClickHandler
    {
        get { return oldClickHandler; }
        set { oldClickHandler = value; }
    }

    #region Game Events

    public virtual void ProcessGameEvent(GridClickEvent _event)
    {
        int x = _event.mousePos.x;
        int y = _event.mousePos.y;
        // check if valid position
        if (GameManager.gridManager.CurrentGrid.InBounds(x, y))
            if (GameManager.gridManager.CurrentGrid.IsRevealed(x, y))
                if (GameManager.interfaceManager.pathManager.IsValid)
                {
                    // The move targets the path manager's destination, not necessarily the clicked
                    // cell, and the attack below is queued after it.
                    EventManager.AddEvent(new MoveEvent(GameManager.interfaceManager.pathManager.CurrentDestination.x, GameManager.interfaceManager.pathManager.CurrentDestination.y));
                    // check for enemy
                    if (GameManager.gridManager.CurrentGrid.IsEnemy(x, y))
                    {
                        EnemyBase e = GameManager.gridManager.CurrentGrid.GetEnemy(x, y);

                        // Pacifist enemies are never attacked from a click; their effect fires its
                        // own events instead.
                        if (e.Effects.CheckEffect(typeof(PacifistEffect)))
                        {
                            PacifistEffect p = (PacifistEffect)e.Effects.GetEffectInstance(typeof(PacifistEffect));
                            p.FireEvents();
                        }
                        else
                        {
                            EventManager.AddEvent(new AttackEvent(GameManager.player, e));

                            // Queued behind everything else, so the hover preview is rebuilt after
                            // the attack has resolved.
                            EventManager.AddEventAtEndOfQueue(new MouseOverGridEvent(new GridPos(x, y)));
                        }
                    }
                }

    }

    public virtual void ProcessGameEvent(GridDoubleClickEvent _event)
    {
        int x = _event.mousePos.x;
        int y = _event.mousePos.y;
        // check if valid position
        if (GameManager.gridManager.CurrentGrid.InBounds(x, y))
            if (GameManager.gridManager.CurrentGrid.IsRevealed(x, y))
                if (GameManager.interfaceManager.pathManager.IsValid || (GameManager.player.GridPosX == x && GameManager.player.GridPosY == y))
                {
                    // fire pickup event
                    // Item pickups (health, mana, pots, glyphs, money, loot)

                    foreach (PickupBase p in GameManager.gridManager.CurrentGrid.GetPickupList(x, y))
                    {
                        // Only the first pickup that has an event type is handled; the break ends
                        // the loop after it, whichever branch ran.
                        if (p.pickupEventType != null)
                        {
                            // Relies on the first constructor of the pickup's event type taking
                            // the pickup as its only argument.
                            System.Reflection.ConstructorInfo[] constructors = p.pickupEventType.GetConstructors();

                            // The event is built only to learn its type and is never queued
                            // itself.
                            GameEvent gameEvent = (GameEvent)constructors[0].Invoke(new object[] { p });

                            // checks if pickup is an item/glyph/pot etc
                            if (gameEvent.GetType() == typeof(UIAddPickupPanel))
                            {
                                UIAddPickupPanel panel = (UIAddPickupPanel)gameEvent;

                                // if there is room in inventory, pickup 
                                if (GameManager.player.Inventory.CanAddItem(panel.item.item))
                                {
                                    // With a full inventory nothing is queued here and the pickup
                                    // stays.
                                    EventManager.AddEvent(new ItemPickupEvent((PickupInteraction)p));
                                }

                            }

                            // checks if pickup is a dungeon stairs instead
                            if (gameEvent.GetType() == typeof(UIAddDungeonStairsPanel))
                            {
                                // Stairs go to the end of the queue, after any events already
                                // pending.
                                EventManager.AddEventAtEndOfQueue(new DungeonStairsEvent((DungeonStairsInteraction)p));
                            }

                            break;
                        }
                    }

                    // Runs even when no pickup was handled, refreshing the path and preview for
                    // the cell.
                    EventManager.AddEventAtEndOfQueue(new MouseOverGridEvent(new GridPos(x, y)));
                }
    }

    public virtual void ProcessGameEvent(MouseOverGridEvent _event)
    {
        InterfaceManager iManager = GameManager.interfaceManager;

        // generate path
        iManager.pathManager.GeneratePath(_event.gridPos.x, _event.gridPos.y);

        // remove mouse event panels
        iManager.PanelStack.RemovePanels(RemoveOnEnum.MouseGridEvent);

        // if enemy present, do simulated attack event. Simulated events and DoStep events are rolled back.

        if (GameManager.gridManager.CurrentGrid.IsEnemy(_event.gridPos.x, _event.gridPos.y) && GameManager.gridManager.CurrentGrid.IsRevealed(_event.gridPos.x, _event.gridPos.y))
        {
            // The enemy must be revealed as well as present before its attack is previewed.
            EnemyBase enemy = GameManager.gridManager.CurrentGrid.GetEnemy(_event.gridPos.x, _event.gridPos.y);

            EventManager.AddSimulatedEvent(new AttackEvent(GameManager.player, enemy));
        }
    }



    #endregion

}
