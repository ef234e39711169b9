using UnityEngine;
using System.Collections.Generic;
using System;

/// Base class for GameEventHandlers. Like GameEvents, GameEventHandlers are written in many classes
/// so there are many classes derived from this.
public class GameEventHandler
{
	/// <summary>
	/// Priority defaults to 0 with the parameterless constructor.
	/// </summary>
	protected int priority;

	/// The types of events that this event handler observes. This list is used in EventManager for
	/// faster lookup of observers for an event when the event is triggered.
    protected List<Type> typeList;
    /// Like <typeList>, but for the simulated events.
    protected List<Type> simulatedTypeList;

	public GameEventHandler () {
		priority = 0;
        typeList = new List<Type>();
        simulatedTypeList = new List<Type>();
	}

	public GameEventHandler (int _priority) {
		priority = _priority;
        typeList = new List<Type>();
        simulatedTypeList = new List<Type> ();
	}

	public int Priority {
		get { return priority; }
	}

	// Called when a given type of event occurs...
	public virtual void ProcessGameEvent(GameEvent _event)
    {
        
    }

	// Called when a given type of simulated event occurs...
	public virtual void ProcessSimulatedGameEvent(GameEvent _event)
    {

    }

	public virtual void UndoGameEvent(GameEvent _event) {
		
	}

    /// <summary>
    /// Runs before the handler is added, and may remove the handler itself.
    /// </summary>
    public virtual void PreAdditionHook()
    {

    }

	public virtual List<Type> GetEventTypes() {
		return typeList;
	}

	public virtual List<Type> GetSimulatedEventTypes() {
		return simulatedTypeList;
	}
};
