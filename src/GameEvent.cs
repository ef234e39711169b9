using UnityEngine;
using System;
using Puzzle;
using System.Collections.Generic;

/// <summary>
/// Base for all events; by default every event is stored for replay and is not marked simulated.
/// </summary>
public class GameEvent
{
	public bool storeEvent; //Populated during game loop to track chronology and for Load/Save
	public bool simulated; //Populated during load to help figure out what the game needs to do now
    /// <summary>
    /// Never set here, so it stays Guid.Empty unless assigned elsewhere.
    /// </summary>
    public Guid sceneGuid;

    public GameEvent()
	{
        storeEvent = true;
		simulated = false;
	}

	//The human-readable display of what happened in this event
	public override string ToString()
	{
        // Falls back to object.ToString, which returns the full type name that subclasses prefix
        // to their messages.
        return base.ToString();
	}
}

/// <summary>
/// Lists of pickup types to add to and remove from the builder's generation.
/// </summary>
public class PickupSwapGenEvent : GameEvent
{
    public DungeonBuilderBase parentBuilder;
    public List<Type> addPickups;
    public List<Type> removePickups;

    public PickupSwapGenEvent(DungeonBuilderBase _parentBuilder, List<Type> _addPickups, List<Type> _removePickups)
        : base()
    {
        parentBuilder = _parentBuilder;
        addPickups = _addPickups;
        removePickups = _removePickups;
    }
}

public class GenerateAurasEvent : GameEvent
{
    public GridLevel grid;

    public GenerateAurasEvent(GridLevel _grid)
        : base()
    {
        grid = _grid;
    }
}

public class ItemGenerationEvent : GameEvent
{
    public DungeonBuilderBase parentBuilder;

    public ItemGenerationEvent(DungeonBuilderBase _parentBuilder)
        : base()
    {
        parentBuilder = _parentBuilder;
    }
}

public class ItemPlacementEvent : GameEvent
{
    public DungeonBuilderBase parentBuilder;

    public ItemPlacementEvent(DungeonBuilderBase _parentBuilder)
        : base()
    {
        parentBuilder = _parentBuilder;
    }
}
