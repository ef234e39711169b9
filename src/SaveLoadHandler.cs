/*
 * Runs saving and loading of the kingdom, dungeon runs and profiles, and shows or hides the
 * loading, saving and waiting panels that go with them. Kingdom saves go to the web through
 * FileIO, and the in-memory copy is kept in InfoCarrier. When a stored kingdom is loaded, the
 * stored copy is compared with that in-memory copy by orderStamp. savingNum counts the writes
 * still in flight. Each completion event lowers it, and the saving panel is told to back out once
 * it reaches zero. Dungeon runs are uploaded one per event from InfoCarrier's
 * DungeonRunUploadQueue and removed from it by guid when their completion arrives.
 */
using UnityEngine;
using System.Collections.Generic; // for Lists
using System;

public class SaveLoadHandler : GameEventHandler
{
    /// <summary>
    /// Created when the first UIShowLoadingPanelEvent arrives and destroyed by the hide event or
    /// the profile-panel event.
    /// </summary>
    private InfoPanelBase loadingPanel;
    private InfoPanelBase savingPanel;
    private InfoPanelBase convertingPanel;
    private FileIO fileIO;
    /// <summary>
    /// Rises by 2 for each kingdom save and by 1 for each dungeon run sent, and falls by 1 for each
    /// completion event. The saving panel is only released when it is at or below zero.
    /// </summary>
    public int savingNum;

    /// <summary>
    /// Every type added here has a matching ProcessGameEvent overload below.
    /// </summary>
    public SaveLoadHandler() : base(30)
	{
        fileIO = new FileIO();

		typeList.Add(typeof(SaveKingdomEvent));
        typeList.Add(typeof(SaveKingdomOutOfOrderEvent));
        typeList.Add(typeof(SaveKingdomCompleteEvent));
		typeList.Add(typeof(LoadKingdomEvent));
        typeList.Add(typeof(LoadKingdomStartEvent));
        typeList.Add(typeof(DeleteProfileEvent));
        typeList.Add(typeof(LoadProfileEvent));
        typeList.Add(typeof(LoadAlternateSaveEvent));
        typeList.Add(typeof(CreateNewProfileEvent));
        typeList.Add(typeof(RestartWithProfileEvent));

        typeList.Add(typeof(SaveAllDungeonRunsEvent));
		typeList.Add(typeof(SaveDungeonRunEvent));
        typeList.Add(typeof(SaveDungeonRunCompleteEvent));
        typeList.Add(typeof(LoadDungeonRunsEvent));
        typeList.Add(typeof(LoadRunsCompleteEvent));

        typeList.Add(typeof(UIShowProfilePanelEvent));
        typeList.Add(typeof(UIShowLoadingPanelEvent));
        typeList.Add(typeof(UIHideLoadingPanelEvent));
        typeList.Add(typeof(UIShowWaitingPanelEvent));
        typeList.Add(typeof(UIHideWaitingPanelEvent));
        typeList.Add(typeof(UIUpdateWaitingPanelEvent));

        typeList.Add(typeof(SetIgnoreSaveFailEvent));
    }

    public virtual void ProcessGameEvent(SaveKingdomEvent _event)
    {
        // A panel that already exists is reused. Setting backout back to false keeps it open while
        // a new save is in flight.
        if (savingPanel == null)
        {
            savingPanel = SavingPanel.CreateNew();
        }
        else
        {
            ((SavingPanel)savingPanel).backout = false;
        }
        List<GameEvent> events = EventManager.GetUnProcessessedEventsByType(typeof(SaveKingdomEvent));
        // The save is only written when at most one SaveKingdomEvent is left unprocessed, so a
        // burst of queued saves becomes one write. The skipped events still set up the panel and
        // queue the hint.
        if (events.Count <= 1)
        {
            SaveData saveData = KingdomManager.GetKingdomSaveData();
            // The stamp grows with each save, so a load can prefer the newer copy. For example, if
            // the copy on disk has 7 and memory has 8 after this save, LoadKingdomEvent keeps the
            // in-memory one.
            saveData.orderStamp++;
            InfoCarrier.GetInfoCarrier().SaveData = saveData;
            string saveDataString = fileIO.SerializeObject(saveData);
            InfoCarrier.GetInfoCarrier().SaveDataString = saveDataString;
            // The profile name is written as the data under "default" with stamp 0, in the same
            // call form that the save itself uses next.
            fileIO.SaveToWeb("default", 0, saveData.profileName);
            fileIO.SaveToWeb(saveData.profileName, saveData.orderStamp, saveDataString);
            // Adds 2, one for each of the two SaveToWeb calls above.
            savingNum += 2;
        }

        EventManager.AddEvent(new SetHintEvent(0));
    }

    public virtual void ProcessGameEvent(SaveKingdomOutOfOrderEvent _event)
    {
        if (savingPanel == null)
        {
            savingPanel = SavingPanel.CreateNew();
        }
        else
        {
            ((SavingPanel)savingPanel).backout = false;
        }
        
        SaveData saveData = KingdomManager.GetKingdomSaveData();
        // A stamp of -1 is lower than any stamp written by the normal save. So when this copy is
        // kept in InfoCarrier, it never wins the orderStamp comparison in LoadKingdomEvent.
        saveData.orderStamp = -1;
        saveData.orderStampUpload = -1;
        InfoCarrier.GetInfoCarrier().SaveData = saveData;
        string saveDataString = fileIO.SerializeObject(saveData);
        InfoCarrier.GetInfoCarrier().SaveDataString = saveDataString;
        fileIO.SaveToWeb("default", 0, saveData.profileName);
        fileIO.SaveToWeb(saveData.profileName, saveData.orderStamp, saveDataString);
        // The counter is assigned rather than added to, so any earlier pending count is replaced
        // by the two writes issued here.
        savingNum = 2;
        
        EventManager.AddEvent(new SetHintEvent(0));
    }

    public virtual void ProcessGameEvent(SaveKingdomCompleteEvent _event)
    {
        savingNum--;
        // With allSaves set, a single completion clears the whole count.
        if(_event.allSaves)
        {
            //special immediate save completed
            savingNum = 0;
        }

        if(savingPanel != null && savingNum <= 0)
        {
            ((SavingPanel)savingPanel).backout = true;
        }
    }

	public virtual void ProcessGameEvent(LoadKingdomStartEvent _event)
	{
        fileIO.LoadFromDisk(_event.profileName);
    }

	public virtual void ProcessGameEvent(LoadKingdomEvent _event)
	{
        string savedDataString = _event.saveData;
        SaveData savedData;
        // "newProfile" is the marker that CreateNewProfileEvent writes, so a freshly created
        // profile starts as a new kingdom.
        if (savedDataString == "newProfile")
        {
            //newly created profile, need to fill it with stuff
            savedData = new SaveData();
            SetupNewKingdom(savedData);
        }
        else
        {
            //load
            savedData = fileIO.DeserializeObject(savedDataString);
            //test against infocarrier data just in case it hasnt fully synced yet (close as well)
            if (InfoCarrier.GetInfoCarrier().SaveDataString.Length > 0 && savedData != null)
            {
                SaveData savedDataInfo = fileIO.DeserializeObject(InfoCarrier.GetInfoCarrier().SaveDataString);
                if (savedData.profileName == savedDataInfo.profileName && savedDataInfo.orderStamp > savedData.orderStamp)
                {
                    savedData = savedDataInfo;
                }
            }
        }
        //if there was no local save file
        if (savedData == null)
        {
            savedData = new SaveData();
            SetupNewKingdom(savedData);
        }
        
        // The event's profile name overrides whatever name the data carried.
        savedData.profileName = _event.profileName;
        KingdomManager.LoadSavedData(savedData);
    }

    public void SetupNewKingdom(SaveData _saveData)
    {
        // The tutorial root quest is added and completed at once in the builder list.
        _saveData.KingdomBuilderList.Add(new QuestAddEvent(typeof(TutorialRootQuest)));
        _saveData.KingdomBuilderList.Add(new QuestCompleteEvent(typeof(TutorialRootQuest)));
        _saveData.tutorialEnabled = true;
    }

    public virtual void ProcessGameEvent(LoadProfileEvent _event)
    {
        //shut down other panel
        EventManager.AddEvent(new UIHideWaitingPanelEvent());
        //shut off auto save
        InfoCarrier.GetInfoCarrier().IsLoading = true;

        //Show with black screen
        EventManager.AddEvent(new UIShowLoadingPanelEvent());

        string profileName = _event.profileName;

        // This matches names that begin with "default". An empty name reaches the next branch
        // because "".IndexOf("default") is -1. The first and last branches queue the same start
        // event.
        if (_event.profileName.IndexOf("default") == 0)
        {
            EventManager.AddEvent(new LoadKingdomStartEvent(_event.profileName));
        }
        else if (profileName == string.Empty)
        {
            //show loading profiles
            EventManager.AddEvent(new UILoadProfilePanelEvent());
            // Hiding the loading panel also clears IsLoading, which was set true above.
            EventManager.AddEvent(new UIHideLoadingPanelEvent());
        }
        else//load
        {
            EventManager.AddEvent(new LoadKingdomStartEvent(profileName));
        }
    }

    public virtual void ProcessGameEvent(LoadAlternateSaveEvent _event)
    {
        // The upload stamp is set equal to the save stamp before the data is serialized and
        // written to disk.
        _event.saveData.orderStampUpload = _event.saveData.orderStamp;
        //save from info
        fileIO.SaveToDisk(_event.profileName, _event.saveData.orderStamp, fileIO.SerializeObject(_event.saveData));
        //show loading
        EventManager.AddEvent(new UIShowLoadingPanelEvent());
        EventManager.AddEvent(new RestartWithProfileEvent(_event.profileName));
    }

    public virtual void ProcessGameEvent(CreateNewProfileEvent _event)
    {
        //need current profile name
        fileIO.SaveToWeb("default", 0, _event.profileName);
        // Writes the "newProfile" marker at stamp 0, which LoadKingdomEvent turns into a tutorial
        // kingdom.
        fileIO.SaveToWeb(_event.profileName, 0, "newProfile");
        EventManager.AddEvent(new RestartWithProfileEvent(_event.profileName));
    }

    public virtual void ProcessGameEvent(RestartWithProfileEvent _event)
    {
        // Resets the carried state so the reloaded scene doesn't mix in the previous profile's
        // data. Emptying SaveDataString turns off the in-memory comparison in LoadKingdomEvent.
        InfoCarrier.GetInfoCarrier().ProfileName = _event.profileName;
        InfoCarrier.GetInfoCarrier().ReturnedFromDungeon = false;
        InfoCarrier.GetInfoCarrier().ForceQuestRefresh = true;

        InfoCarrier.GetInfoCarrier().SaveData = null;
        InfoCarrier.GetInfoCarrier().SaveDataString = string.Empty;
        InfoCarrier.GetInfoCarrier().RunDataString = string.Empty;
        InfoCarrier.GetInfoCarrier().LootData = new LootData();
        InfoCarrier.GetInfoCarrier().MonsterTrophyValues = null;
        InfoCarrier.GetInfoCarrier().EncouragementValues = null;
        InfoCarrier.GetInfoCarrier().CodexEntries = null;
        InfoCarrier.GetInfoCarrier().CodexEntriesNew = null;

        Application.LoadLevel("KingdomScene");
    }

    public virtual void ProcessGameEvent(DeleteProfileEvent _event)
    {
        // The listing is removed from the panel before the profile's file is deleted from disk.
        _event.panel.removeProfileListing(_event.profileButton);
        fileIO.DeleteFromDisk(_event.profileName);
    }

    public virtual void ProcessGameEvent(SaveAllDungeonRunsEvent _event)
    {
        if (savingPanel == null)
        {
            savingPanel = SavingPanel.CreateNew();
        }
        else
        {
            ((SavingPanel)savingPanel).backout = false;
        }
        // Queued duplicates are collapsed the same way as kingdom saves.
        List<GameEvent> events = EventManager.GetUnProcessessedEventsByType(typeof(SaveAllDungeonRunsEvent));
        if (events.Count <= 1)
        {
            // Only the head of the queue is sent per event. The waiting panel shows how many runs
            // remain, for example 3 while three are queued.
            if (InfoCarrier.GetInfoCarrier().DungeonRunUploadQueue.Count > 0)
            {
                EventManager.AddEvent(new SaveDungeonRunEvent(_event.profileName, InfoCarrier.GetInfoCarrier().DungeonRunUploadQueue[0]));
                EventManager.AddEvent(new UIUpdateWaitingPanelEvent(
                    string.Format(TextManager.getTextManager().GetText("System_Converting_Progress"),
                                                                        InfoCarrier.GetInfoCarrier().DungeonRunUploadQueue.Count)));
                savingNum++;
            }
        }
    }

    public virtual void ProcessGameEvent(SaveDungeonRunEvent _event)
    {
        fileIO.SaveDungeonRun(_event.profileName, _event.dungeonRunData);
    }

    public virtual void ProcessGameEvent(SaveDungeonRunCompleteEvent _event)
    {
        List<DungeonRunSaveData> uploadList = InfoCarrier.GetInfoCarrier().DungeonRunUploadQueue;
        // Removes only the first run whose guid matches. A guid with no match leaves the queue as
        // it is, but savingNum is still lowered.
        for (int i = 0; i < uploadList.Count; i++)
        {
            if (uploadList[i].RunGuid == _event.runGuid)
            {
                InfoCarrier.GetInfoCarrier().DungeonRunUploadQueue.RemoveAt(i);
                break;
            }
        }
        savingNum--;
        // When the queue is empty, the SaveKingdomCompleteEvent lowers savingNum once more and may
        // release the saving panel.
        if (InfoCarrier.GetInfoCarrier().DungeonRunUploadQueue.Count == 0)
        {
            EventManager.AddEvent(new UIHideWaitingPanelEvent());
            EventManager.AddEvent(new SaveKingdomCompleteEvent());
        }
    }

    public virtual void ProcessGameEvent(LoadDungeonRunsEvent _event)
    {
        fileIO.LoadDungeonRuns(_event.profileName);
    }

    public virtual void ProcessGameEvent(LoadRunsCompleteEvent _event)
    {
        if (InfoCarrier.GetInfoCarrier().ReturnedFromDungeon)
        {
            // The flag is cleared first, so a later LoadRunsCompleteEvent doesn't repeat the
            // return handling.
            InfoCarrier.GetInfoCarrier().ReturnedFromDungeon = false;
            
            if (!InfoCarrier.GetInfoCarrier().IsPuzzleDungeon)
            {
                EventManager.AddEvent(new DungeonRunQueueUploadEvent(InfoCarrier.GetInfoCarrier().DungeonRunData));
                EventManager.AddEvent(new DungeonRunAttachEvent(InfoCarrier.GetInfoCarrier().DungeonRunData));
                EventManager.AddEvent(new QuestUpdateEvent());
                // Selling is set at the end of the queue, after the upload, attach and quest
                // events above have run.
                EventManager.AddEventAtEndOfQueue(new SetStateEvent(KingdomState.Selling));
            }
            else
            {
                if (InfoCarrier.GetInfoCarrier().ScoreData.survival)
                {
                    //note that InfoCarrier.GetInfoCarrier().PrevDungeon is a dungeon id
                    if (InfoCarrier.GetInfoCarrier().IsLoading)
                    {
                        EventManager.AddEvent(new UIHideLoadingPanelEvent());
                        EventManager.AddEvent(new SetPuzzleCompletionEvent(InfoCarrier.GetInfoCarrier().PrevDungeon));
                        EventManager.AddEvent(new UIShowLoadingPanelEvent());
                    }
                    else
                    {
                        EventManager.AddEvent(new SetPuzzleCompletionEvent(InfoCarrier.GetInfoCarrier().PrevDungeon));
                    }
                    EventManager.AddEventAtEndOfQueue(new UIShowCompletedPuzzleEvent(InfoCarrier.GetInfoCarrier().PrevDungeon));
                }

                // Puzzle dungeons return to Building whether or not the run survived. Only a
                // survival marks the puzzle as complete.
                EventManager.AddEvent(new SetStateEvent(KingdomState.Building));
            }
            //do this last!
            EventManager.AddEventAtEndOfQueue(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().SaveData.profileName));
        }
        // The loading panel is hidden on every run of this handler, including when the player did
        // not return from a dungeon.
        EventManager.AddEvent(new UIHideLoadingPanelEvent());
    }
    #region UI

    public virtual void ProcessGameEvent(UIShowProfilePanelEvent _event)
    {
        //must do this to turn it off before the profile panel is shown
        if (loadingPanel != null)
        {
            loadingPanel.Destroy();
        }
    }

    public virtual void ProcessGameEvent(UIShowLoadingPanelEvent _event)
    {
        if (loadingPanel == null)
        {
            // Repeated show events don't create a second panel while the field is set.
            loadingPanel = LoadingPanel.CreateNew();
        }
    }

    public virtual void ProcessGameEvent(UIShowWaitingPanelEvent _event)
    {
        if (convertingPanel == null)
        {
            convertingPanel = ConvertInfoPanel.CreateNew(TextManager.getTextManager().GetText("System_Wait"));
        }
    }

    public virtual void ProcessGameEvent(UIHideWaitingPanelEvent _event)
    {
        if (convertingPanel != null)
        {
            convertingPanel.Destroy();
        }
    }

    public virtual void ProcessGameEvent(UIUpdateWaitingPanelEvent _event)
    {
        if (convertingPanel != null)
        {
            ((ConvertInfoPanel)convertingPanel).Message = _event.message;
        }
    }

    public virtual void ProcessGameEvent(UIHideLoadingPanelEvent _event)
    {
        // IsLoading is cleared even when no loading panel exists.
        InfoCarrier.GetInfoCarrier().IsLoading = false;
        if (loadingPanel != null)
        {
            loadingPanel.Destroy();
        }
    }
    #endregion

    public virtual void ProcessGameEvent(SetIgnoreSaveFailEvent _event)
    {
        InfoCarrier.GetInfoCarrier().IgnoreSaveFail = _event.ignore;
        // Changing the ignore flag also marks the save-retry panel as closed.
        InfoCarrier.GetInfoCarrier().SaveRetryPanelOpen = false;
    }
}
