/*
 * Three events that pass a DungeonRunSaveData onward. The obsolete add event copies its values
 * into fields and TypeWrappers, while attach and queue-upload keep the save object itself. All
 * three set storeEvent false in their data constructors.
 */
using System;

[Obsolete("USED FOR COVERSION ONLY")]
public class DungeonRunAddEvent : GameEvent
{
    public TypeWrapper dungeonType;
    public TypeWrapper myClass;
    public TypeWrapper myRace;

    public int time;
    public int badges;
    public bool victory;
    public bool escape;

    public string runGuid;

    /// <summary>
    /// Leaves every field at its default. C# still runs GameEvent's constructor implicitly, so
    /// storeEvent is true on this path, unlike the other constructor.
    /// </summary>
    public DungeonRunAddEvent() 
    { 
        
    }

    public DungeonRunAddEvent(Type _dungeonType, DungeonRunSaveData _dungeonRunData)
        : base()
    {
        dungeonType = new TypeWrapper(_dungeonType);
        time = _dungeonRunData.Time;
        badges = _dungeonRunData.Badges;
        // Class and Race are unwrapped to their Type and wrapped again, so a null Class or Race
        // throws here.
        myClass = new TypeWrapper(_dungeonRunData.Class.Type);
        myRace = new TypeWrapper(_dungeonRunData.Race.Type);
        victory = _dungeonRunData.Victory;
        escape = _dungeonRunData.Escape;
        runGuid = _dungeonRunData.RunGuid;
        storeEvent = false;
    }

    public TypeWrapper DungeonType { get { return dungeonType; } set { dungeonType = value; } }
    public int Time { get { return time; } set { time = value; } }
    public int Badges { get { return badges; } set { badges = value; } }
    public TypeWrapper Class { get { return myClass; } set { myClass = value; } }
    public TypeWrapper Race { get { return myRace; } set { myRace = value; } }
    public bool Victory { get { return victory; } set { victory = value; } }
    public bool Escape { get { return escape; } set { escape = value; } }
    public string RunGuid { get { return runGuid; } set { runGuid = value; } }
}

public class DungeonRunAttachEvent : GameEvent
{
    public DungeonRunSaveData dungeonRun;

    public DungeonRunAttachEvent(DungeonRunSaveData _dungeonRunData)
        : base()
    {
        // The whole DungeonRunSaveData is kept as one field, unlike DungeonRunAddEvent, which
        // copies individual values out of it.
        dungeonRun = _dungeonRunData;
        storeEvent = false;
    }
}

public class DungeonRunQueueUploadEvent : GameEvent
{
    public DungeonRunSaveData dungeonRun;

    public DungeonRunQueueUploadEvent(DungeonRunSaveData _dungeonRunData)
        : base()
    {
        dungeonRun = _dungeonRunData;
        storeEvent = false;
    }
}
