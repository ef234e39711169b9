/*
 * Payload-free dungeon-ending events whose type alone is the signal; only CodeOmegaEvent turns
 * storeEvent off, and the rest keep GameEvent's default of true.
 */
using UnityEngine;

public class DungeonDeathExitEvent : GameEvent
{
    public DungeonDeathExitEvent(): base()
	{
		
	}
}

public class DungeonExitEvent : GameEvent
{
	public DungeonExitEvent(): base()
	{
		
	}
}

public class DungeonVictoryEvent : GameEvent
{
	public DungeonVictoryEvent() : base()
	{
		
	}
}

public class CodeOmegaEvent : GameEvent
{
	public CodeOmegaEvent() : base()
	{
        storeEvent = false;
	}
}
