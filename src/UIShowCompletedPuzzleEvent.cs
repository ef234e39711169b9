/*
 * Carries a dungeon Type in a private field and sets storeEvent to false.
 */
using System;

public class UIShowCompletedPuzzleEvent : GameEvent
{
    private Type dungeonType;

    public UIShowCompletedPuzzleEvent(Type _dungeonType)
    {
        dungeonType = _dungeonType;
        storeEvent = false;
    }
}
