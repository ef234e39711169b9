/*
 * Records dungeon runs that ended in both victory and escape. An attach event files the run under
 * the kingdom's first dungeon of the same type. If no such dungeon exists, it goes into the
 * kingdom's unattached list. Either way a guid already stored there is skipped. An upload event
 * adds the run to the upload queue and queues a save. The conversion-only add event builds save
 * data from its own fields, queues the attach and upload events for that one object, and then
 * queues a waiting panel.
 */
using System;

using UnityEngine;

public class DungeonRunHandler : GameEventHandler
{
    /// <summary>
    /// Registers the event types that match the three ProcessGameEvent overloads below.
    /// </summary>
    public DungeonRunHandler()
        : base(1)
    {
        typeList.Add(typeof(DungeonRunQueueUploadEvent));
        typeList.Add(typeof(DungeonRunAttachEvent));
        typeList.Add(typeof(DungeonRunAddEvent));
    }
	
    public virtual void ProcessGameEvent(DungeonRunAttachEvent _event)
    {
        // A run that is not both victorious and escaped is ignored and stored nowhere.
        if (_event.dungeonRun.Victory && _event.dungeonRun.Escape)
        {
            bool attach = false;
            // Only the first dungeon whose type matches is handled, because the loop breaks right
            // after it.
            foreach (DungeonBuildingBase _dungeon in KingdomManager.kingdom.Dungeons)
            {
                if (_dungeon.DungeonType == _event.dungeonRun.DungeonType.Type)
                {
                    attach = true;
                    foreach (DungeonRunSaveData _run in _dungeon.DungeonRuns)
                    {
                        if (_run.RunGuid == _event.dungeonRun.RunGuid)
                        {
                            attach = false;
                            break;
                        }
                    }
                    if (attach)
                    {
                        _dungeon.AddDungeonRun(_event.dungeonRun);
                    }
                    // This is set back to true even when a duplicate guid was found, so the
                    // unattached fallback below runs only when no matching dungeon exists.
                    attach = true;
                    break;
                }
            }

            // Reached only when no dungeon of a matching type exists. Such a run goes into the
            // unattached list unless that list already has the same guid.
            if (!attach)
            {
                attach = true;
                foreach (DungeonRunSaveData _run in KingdomManager.kingdom.UnattachedRuns)
                {
                    if (_run.RunGuid == _event.dungeonRun.RunGuid)
                    {
                        attach = false;
                        break;
                    }
                }
                if (attach)
                {
                    KingdomManager.kingdom.UnattachedRuns.Add(_event.dungeonRun);
                }
            }
        }
    }

    public virtual void ProcessGameEvent(DungeonRunQueueUploadEvent _event)
    {
        if (_event.dungeonRun.Victory && _event.dungeonRun.Escape)
        {
            bool add = true;
            // The whole queue is scanned, and one guid match is enough to skip the add, so the
            // same run is queued at most once.
            foreach (DungeonRunSaveData _data in InfoCarrier.GetInfoCarrier().DungeonRunUploadQueue)
            {
                if (_event.dungeonRun.RunGuid == _data.RunGuid)
                {
                    add = false;
                }
            }
            if (add)
            {
                InfoCarrier.GetInfoCarrier().DungeonRunUploadQueue.Add(_event.dungeonRun);
                // A save is queued only when the queue actually changed.
                EventManager.AddEvent(new SaveAllDungeonRunsEvent(InfoCarrier.GetInfoCarrier().ProfileName));
            }
        }
    }

    [Obsolete("USED FOR COVERSION ONLY")]
    public virtual void ProcessGameEvent(DungeonRunAddEvent _event)
    {
        if (_event.escape && _event.victory)
        {
            DungeonRunSaveData _data = new DungeonRunSaveData(InfoCarrier.GetInfoCarrier().RunGuid);
            // The carrier's RunGuid is cleared right after it is handed to the constructor. The
            // RunGuid assigned further down from the event then replaces it on the data.
            InfoCarrier.GetInfoCarrier().RunGuid = null;
            _data.DungeonType = new TypeWrapper(_event.DungeonType.Type);
            _data.Time = _event.time;
            _data.Badges = _event.badges;
            _data.Class = new TypeWrapper(_event.myClass.Type);
            _data.Race = new TypeWrapper(_event.myRace.Type);
            _data.Victory = _event.victory;
            _data.Escape = _event.escape;
            _data.RunGuid = _event.runGuid;
            // Both events carry the same data object and are queued attach first, then upload.
            EventManager.AddEvent(new DungeonRunAttachEvent(_data));
            EventManager.AddEvent(new DungeonRunQueueUploadEvent(_data));
            EventManager.AddEvent(new UIShowWaitingPanelEvent());
        }
    }
}
