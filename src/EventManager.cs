/*
 * Static event queue and dispatcher. Queued events are stamped with the current scene's Guid and
 * are drained from the front in Update. Each event is routed by its exact runtime type to the
 * handlers registered for that type and passed to them by reflection, through a ProcessGameEvent
 * or ProcessSimulatedGameEvent overload that takes that type. Handler registrations and removals
 * are buffered and merged before each event. Through eventWriteAt, events raised during handling
 * run next, in the order they were raised. Awake resets all state for each scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Reflection;

public class EventManager : MonoBehaviour
{
    private static List<GameEvent> eventList;
    private static List<GameEvent> processedEvents;
    private static List<GameEventHandler> handlerList;
    private static List<GameEventHandler> handlerAddBufferList;
    private static List<GameEventHandler> handlerRemoveBufferList;
    /// <summary>
    /// Both tables map an event Type to its handlers, sorted by handlerComparer. Lookup uses the
    /// exact type, so a handler registered for a base event type does not receive derived events.
    /// </summary>
    private static Hashtable handledEventTable;
    private static Hashtable simulatedHandledEventTable;

    /// <summary>
    /// Queue index where the next AddEvent inserts. It is set to 1 as each event starts, because
    /// index 0 is the event currently being handled.
    /// </summary>
    private static int eventWriteAt;
    private static HandlerComparer handlerComparer;
    /// <summary>
    /// Copied onto every queued event; an event carrying a different Guid is only logged and
    /// reported, never dispatched.
    /// </summary>
    private static Guid sceneGuid;

    public static bool verboseEvents = false;  //controls debug spam at Console

    public EventManager()
    {
    }

    //For clearing data after a scene transition
    private void Awake()
    {
        sceneGuid = Guid.NewGuid(); //events are only valid in a particular scene, old events will crash the game

        // A null eventList marks the first run. The statics survive scene loads, so later loads
        // clear the collections instead of reallocating them, and handlerComparer is created only
        // once.
        if (eventList != null)
        {
            eventList.Clear();
            if (processedEvents != null)
                processedEvents.Clear();
            if (handlerList != null)
                handlerList.Clear();
            if (handlerAddBufferList != null)
                handlerAddBufferList.Clear();
            if (handlerRemoveBufferList != null)
                handlerRemoveBufferList.Clear();
            if (handledEventTable != null)
                handledEventTable.Clear();
            if (simulatedHandledEventTable != null)
                simulatedHandledEventTable.Clear();
        }
        else
        {
            eventList = new List<GameEvent>();
            processedEvents = new List<GameEvent>();
            handlerList = new List<GameEventHandler>();
            handlerAddBufferList = new List<GameEventHandler>();
            handlerRemoveBufferList = new List<GameEventHandler>();
            handledEventTable = new Hashtable();
            simulatedHandledEventTable = new Hashtable();
            handlerComparer = new HandlerComparer();
        }

        eventWriteAt = 0;

        verboseEvents = false;

        UpdateHandlers();
    }

    private void Update()
    {
        // Drains the whole queue within one frame, including events that handlers add during the
        // loop.
        while (eventList.Count > 0)
        {
            // Handlers added by the previous event's handlers are merged here, so they already
            // receive the next event.
            UpdateHandlers();
            try
            {
                if (eventList[0].simulated)
                {
                    HandleSimulatedEvent(eventList[0]);
                }
                else
                {
                    HandleEvent(eventList[0]);
                }

                // Only events flagged storeEvent are kept, for GetProcessessedEventsByType.
                if (eventList[0].storeEvent)
                {
                    processedEvents.Add(eventList[0]);
                }

                // The event is removed only after handling, so it stays at index 0 throughout,
                // which is why eventWriteAt starts at 1.
                eventList.RemoveAt(0);
            }
            catch(Exception e) // Insanity check
            {
                // An exception from any handler (reflection wraps it in a
                // TargetInvocationException) drops the whole queue, including the failing event,
                // and shows an error panel with the exception text and a button that raises
                // RestartWithProfileEvent. The queued Crash SaveStatEvent lands in the now empty
                // list, so the loop handles it next.
                eventList.Clear();

                SpriteBase panelIcon = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Error", 90, 90, 2, 2);
                List<ButtonBase> newButtons = new List<ButtonBase>();
                TextButton quit = TextButton.CreateNew(6, 1, "Back to Kingdom");
                quit.AddEvent(MouseEventType.mouseRelease, typeof(RestartWithProfileEvent), "default");
                newButtons.Add(quit);

                InfoPanelBase myPanel = ChoicePanel.CreateNew("Oh no, shit's crashed... It says:\n\n" + e.ToString(), newButtons, panelIcon, ImageAlign.left);

                AddEvent(new SaveStatEvent("Crash", e.ToString()));
            }
        }
    }

    //Events are processed (in order) by every handler that has a method to process that event (obvious)
    private void HandleEvent(GameEvent _event)
    {
        System.Type eventType = _event.GetType();

        if (_event.sceneGuid != sceneGuid)
        {
            Debug.Log("Out of scene event! : " + _event.ToString());
            AddEvent(new SaveStatEvent("EventError", "Out of scene event: " + _event.ToString()));
        }
        else
        {
            if (verboseEvents)
            {
                Debug.Log("Handling event: " + _event.ToString());
            }

            // With queue [A, B] while A is handled, a handler raising C then D gives C at index 1,
            // so [A, C, B], and then D at 2, so [A, C, D, B]; raised events keep their order and
            // run before B.
            eventWriteAt = 1;

            List<GameEventHandler> handlers = (List<GameEventHandler>)handledEventTable[eventType];
            if (handlers != null)
            {
                foreach (GameEventHandler handler in handlers)
                {
                    System.Type handlerType = handler.GetType();

                    // GetMethod matches the overload whose parameter is exactly this event type;
                    // the lookup is repeated for each handler and each event.
                    MethodInfo process = handlerType.GetMethod("ProcessGameEvent", new Type[] { eventType });

                    if (process != null)
                    {
                        process.Invoke(handler, new object[] { _event });
                    }
                    else
                    {
                        Debug.Log("The handler \"" + handler + "\" that is trying to handle the event \"" + _event + "\" does not have a method to deal with this event type");
                    }
                }
            }
        }
    }

    /// <summary>
    /// Mirrors HandleEvent, but uses the simulated table and the ProcessSimulatedGameEvent method
    /// name, so one handler can treat real and simulated events of the same type differently.
    /// </summary>
    private void HandleSimulatedEvent(GameEvent _event)
    {
        System.Type eventType = _event.GetType();

        if (_event.sceneGuid != sceneGuid)
        {
            Debug.Log("Out of scene event! : " + _event.ToString());
            AddEvent(new SaveStatEvent("EventError", "Out of scene event: " + _event.ToString()));
        }
        else
        {

            if (verboseEvents)
            {
                Debug.Log("Handling simulated event: " + _event.ToString());
            }

            eventWriteAt = 1;

            List<GameEventHandler> handlers = (List<GameEventHandler>)simulatedHandledEventTable[eventType];
            if (handlers != null)
            {
                foreach (GameEventHandler handler in handlers)
                {
                    System.Type handlerType = handler.GetType();

                    MethodInfo process = handlerType.GetMethod("ProcessSimulatedGameEvent", new Type[] { eventType });

                    if (process != null)
                    {
                        process.Invoke(handler, new object[] { _event });
                    }
                    else
                    {
                        Debug.Log("The handler \"" + handler + "\" that is trying to handle the simulated event \"" + _event + "\" does not have a method to deal with this simulated event type");
                    }
                }
            }
        }
    }

    private void UndoEvent(GameEvent _event)
    {
        System.Type eventType = _event.GetType();

        List<GameEventHandler> handlers = (List<GameEventHandler>)handledEventTable[eventType];
        if (handlers != null)
        {
            foreach (GameEventHandler handler in handlers)
            {
                handler.UndoGameEvent(_event);
            }
        }
    }

    private void UpdateHandlers()
    {
        //Transfer from Add buffer to live list
        if (handlerAddBufferList.Count > 0)
        {
            // The loop reads Count live, so handlers that a PreAdditionHook adds are merged in the
            // same pass. The bound is rechecked before adding because a hook can shrink the
            // buffer, for example through RemoveHandler, and a removal shifts the later entries
            // down.
            for (int i = 0; i < handlerAddBufferList.Count; i++)
            {
                handlerAddBufferList[i].PreAdditionHook();

                if (handlerAddBufferList.Count > i)
                {
                    SafeAddHandler(handlerAddBufferList[i]);
                }
            }

            handlerAddBufferList.Clear();
        }

        //Transfer from Remove buffer to live list
        if (handlerRemoveBufferList.Count > 0)
        {
            for (int i = 0; i < handlerRemoveBufferList.Count; i++)
            {
                SafeRemoveHandler(handlerRemoveBufferList[i]);
            }

            handlerRemoveBufferList.Clear();
        }
    }

    private void SafeAddHandler(GameEventHandler _handler)
    {
        handlerList.Add(_handler);

        List<Type> eventTypes = _handler.GetEventTypes();

        foreach (Type eventType in eventTypes)
        {
            List<GameEventHandler> temp;

            // The Contains check keeps a handler from appearing twice in one event type's list.
            if (handledEventTable.Contains(eventType))
            {
                temp = (List<GameEventHandler>)handledEventTable[eventType];
                if (!temp.Contains(_handler))
                {
                    temp.Add(_handler);
                }
            }
            else
            {
                temp = new List<GameEventHandler>();
                temp.Add(_handler);
                handledEventTable.Add(eventType, temp);
            }

            //may not be neccisary to sort all the time but shouldnt hurt performace.
            //sorting by priority (using a custom comparer, see handlerComparer class)
            temp.Sort(handlerComparer);
        }

        eventTypes = _handler.GetSimulatedEventTypes();

        foreach (Type eventType in eventTypes)
        {
            List<GameEventHandler> temp;

            if (simulatedHandledEventTable.Contains(eventType))
            {
                temp = (List<GameEventHandler>)simulatedHandledEventTable[eventType];
                temp.Add(_handler);
            }
            else
            {
                temp = new List<GameEventHandler>();
                temp.Add(_handler);
                simulatedHandledEventTable.Add(eventType, temp);
            }

            //may not be neccisary to sort all the time but shouldnt hurt performace.
            //sorting by priority
            temp.Sort(handlerComparer);
        }
    }

    /// <summary>
    /// Returns the stored list itself, not a copy, so changing it changes dispatch. Returns a new
    /// empty list when nothing is registered or before Awake.
    /// </summary>
    public static List<GameEventHandler> GetHandlersForEvent(Type _eventType)
    {
        if (handledEventTable != null && handledEventTable.Contains(_eventType))
        {
            return (List<GameEventHandler>)handledEventTable[_eventType];
        }

        return new List<GameEventHandler>();
    }

    /// <summary>
    /// Returns the first merged handler, in registration order, that is an instance of the type or
    /// a subclass of it; handlers still waiting in the add buffer are not found.
    /// </summary>
    public static GameEventHandler GetHandlerByType(Type _handlerType)
    {
        if (handlerList != null)
        {
            foreach (GameEventHandler aHandler in handlerList)
            {
                if (_handlerType.IsInstanceOfType(aHandler))
                {
                    return aHandler;
                }
            }
        }
        return null;
    }

    //helper functions for testing        
    public static List<GameEvent> GetProcessessedEventsByType(Type _eventType)
    {
        List<GameEvent> toReturn = new List<GameEvent>();

        if (processedEvents != null)
        {
            foreach (GameEvent theEvent in processedEvents)
            {
                if (_eventType.IsInstanceOfType(theEvent))
                {
                    toReturn.Add(theEvent);
                }
            }
        }
        return toReturn;
    }

    public static List<GameEvent> GetUnProcessessedEventsByType(Type _eventType)
    {
        List<GameEvent> toReturn = new List<GameEvent>();

        if (eventList != null)
        {
            foreach (GameEvent theEvent in eventList)
            {
                if (_eventType.IsInstanceOfType(theEvent))
                {
                    toReturn.Add(theEvent);
                }
            }
        }
        return toReturn;
    }

    public static void AddEvent(GameEvent _event)
    {
        _event.sceneGuid = sceneGuid;

        if (eventList != null)
        {
            //add event into the queue in front of any events remaining in
            //the queue this is important as new events may rely on
            //previous events to be processed first.
            //if there are already events that have been added during
            //event processesing then these need to be processed first.

            if (eventList.Count <= eventWriteAt)
            {
                eventList.Add(_event);
            }
            else
            {
                eventList.Insert(eventWriteAt, _event);
            }

            //move to end of added events
            eventWriteAt++;
        }
    }

    /// <summary>
    /// Leaves eventWriteAt alone, so the event waits behind everything already queued and behind
    /// any AddEvent calls made later during the same handling.
    /// </summary>
    public static void AddEventAtEndOfQueue(GameEvent _event)
    {
        _event.sceneGuid = sceneGuid;

        if (eventList != null)
        {
            eventList.Add(_event);
        }
    }

    /// <summary>
    /// Uses the same insertion rule as AddEvent, so simulated and normal events raised while
    /// handling keep their relative order.
    /// </summary>
    public static void AddSimulatedEvent(GameEvent _event)
    {
        _event.simulated = true;
        _event.sceneGuid = sceneGuid;

        if (eventList != null)
        {
            //add event at start of queue if nothing processed yet
            //otherwise we add events after this one
            if (eventList.Count <= eventWriteAt)
            {
                eventList.Add(_event);
            }
            else
            {
                eventList.Insert(eventWriteAt, _event);
            }
            //move to end of added events
            eventWriteAt++;
        }
    }

    public static void AddHandler(GameEventHandler _handler)
    {
        if (handlerAddBufferList != null)
        {
            handlerAddBufferList.Add(_handler);
        }
    }

    /// <summary>
    /// A handler that is already live is queued for removal and true is returned. One still waiting
    /// in the add buffer is dropped from it directly, so it is never merged. Any other handler
    /// gives false.
    /// </summary>
    public static bool RemoveHandler(GameEventHandler _handler)
    {
        if (handlerList.Contains(_handler))
        {
            if (handlerRemoveBufferList != null)
            {
                handlerRemoveBufferList.Add(_handler);
                return true;
            }
        }
        else if (handlerRemoveBufferList != null && handlerAddBufferList.Contains(_handler))
        {
            handlerAddBufferList.Remove(_handler);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Takes the handler off every type list named by its GetEventTypes and GetSimulatedEventTypes,
    /// and drops the key of any list left empty, so later lookups return null and dispatch skips
    /// that type.
    /// </summary>
    private bool SafeRemoveHandler(GameEventHandler _handler)
    {
        if (handlerList.Remove(_handler))
        {
            List<Type> eventTypes = _handler.GetEventTypes();

            foreach (Type eventType in eventTypes)
            {
                if (handledEventTable.Contains(eventType))
                {
                    List<GameEventHandler> temp = (List<GameEventHandler>)handledEventTable[eventType];
                    temp.Remove(_handler);
                    if (temp.Count == 0)
                        handledEventTable.Remove(eventType);
                }
            }

            eventTypes = _handler.GetSimulatedEventTypes();

            foreach (Type eventType in eventTypes)
            {
                if (simulatedHandledEventTable.Contains(eventType))
                {
                    List<GameEventHandler> temp = (List<GameEventHandler>)simulatedHandledEventTable[eventType];
                    temp.Remove(_handler);
                    if (temp.Count == 0)
                        simulatedHandledEventTable.Remove(eventType);
                }
            }

            return true;
        }
        else
        {
            return false;
        }
    }
}
