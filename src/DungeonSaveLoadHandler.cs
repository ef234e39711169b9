/*
 * Runs the save-and-restart flow and shows or hides the loading panel in response to UI events. A
 * restart request saves the kingdom to the web and adds to savingNum, and each
 * SaveKingdomCompleteEvent subtracts from it. When the count reaches zero, the saving panel is
 * told to back out. If a restart is pending, the gameplay scene is reloaded. For example, a
 * restart adds 2, and two completions bring the count back to 0, which triggers the scene switch.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Ionic.Zlib;

public class DungeonSaveLoadHandler : GameEventHandler {
	InfoPanelBase loadingPanel;
	InfoPanelBase savingPanel;
	FileIO fileIO;
	public int savingNum;
	bool shouldRestart;

	public DungeonSaveLoadHandler():base(30) {
		fileIO=new FileIO();
		typeList.Add(typeof(SaveRunRestartEvent));
		typeList.Add(typeof(SaveKingdomCompleteEvent));
		typeList.Add(typeof(UIShowLoadingPanelEvent));
		typeList.Add(typeof(UIHideLoadingPanelEvent));
	}

	/// <summary>
	/// Only saves when at most one SaveKingdomEvent is still unprocessed. Otherwise it adds nothing
	/// to savingNum and waits for those saves' completion events to bring the count to zero.
	/// </summary>
	public virtual void ProcessGameEvent(SaveRunRestartEvent _event) {
		shouldRestart=true;
		if(savingPanel==null) {
			savingPanel = SavingPanel.CreateNew();
		}
		else {
			((SavingPanel)savingPanel).backout=false;
		}
		List<GameEvent> saveEvents = EventManager.GetUnProcessessedEventsByType(typeof(SaveKingdomEvent));
		if(saveEvents.Count<=1) {
			SaveData save = InfoCarrier.GetInfoCarrier().SaveData;
			save.orderStamp++;
			save.KingdomGold-= _event.goldLoss;
			// The stamped and charged save is stored back on the carrier before it is serialized,
			// so the carrier and the uploaded string agree.
			InfoCarrier.GetInfoCarrier().SaveData=save;
			string saveDataString = fileIO.SerializeObject(save);
			InfoCarrier.GetInfoCarrier().SaveDataString=saveDataString;
			fileIO.SaveToWeb("default",0,save.profileName);
			fileIO.SaveToWeb(save.profileName,save.orderStamp,saveDataString);
			// One pending completion for each of the two SaveToWeb calls above.
			savingNum+=2;

		}
	}

	public virtual void ProcessGameEvent(SaveKingdomCompleteEvent _event) {
		savingNum--;
		if(_event.allSaves) {
			// A completion that covers all saves clears the counter at once, even if it would
			// otherwise stay above zero.
			savingNum=0;

		}
		if(savingPanel!=null && savingNum<=0) {
			((SavingPanel)savingPanel).backout=true;
			if(shouldRestart) {
				EventManager.AddEvent(new SwitchSceneEvent("GameplayScene"));
				shouldRestart=false;
			}
		}
	}

	public virtual void ProcessGameEvent(UIShowLoadingPanelEvent _event) {
		if(loadingPanel == null) {
			loadingPanel = LoadingPanel.CreateNew();
		}
	}

	public virtual void ProcessGameEvent(UIHideLoadingPanelEvent _event) {
		// The loading flag is cleared even when no panel was shown.
		InfoCarrier.GetInfoCarrier().IsLoading=false;
		if(loadingPanel != null) {
			loadingPanel.Destroy();
		}
	}
}
