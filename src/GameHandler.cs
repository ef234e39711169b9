/*
 * Handles two restart requests through the shared InfoCarrier. A profile restart clears the save,
 * run and loot data, sets the default master volume and reloads the kingdom scene. A run restart
 * either asks for confirmation first, or records the abandoned run as an escape with no victory.
 * After recording it, the run restart either switches straight to gameplay or queues a save that
 * carries the total preparation cost.
 */
using UnityEngine;

public class GameHandler : GameEventHandler 
{
	public GameHandler():base(30)
	{
		typeList.Add(typeof(RestartWithProfileEvent));
		typeList.Add(typeof(RestartRunEvent));
	}
	
	public virtual void ProcessGameEvent(RestartWithProfileEvent _event)
	{
		InfoCarrier.GetInfoCarrier().ProfileName = _event.profileName;
		InfoCarrier.GetInfoCarrier().ReturnedFromDungeon = false;
		InfoCarrier.GetInfoCarrier().ForceQuestRefresh = true;
		InfoCarrier.GetInfoCarrier().SaveData = null;
		InfoCarrier.GetInfoCarrier().SaveDataString = string.Empty;
		InfoCarrier.GetInfoCarrier().RunDataString = string.Empty;
		InfoCarrier.GetInfoCarrier().LootData = new LootData();
		
		//Defaults
		InfoCarrier.GetInfoCarrier().VolumeMaster = 2f;
		
		Application.LoadLevel("KingdomScene");
	}
	
	public virtual void ProcessGameEvent(RestartRunEvent _event)
	{
		//!-> Check for demo mode
		if (InfoCarrier.GetInfoCarrier().DemoMode)
		{
			EventManager.AddEvent(new SwitchSceneEvent("GameplayScene"));
			return;
		}
		
		// Sums the cost of every preparation slot; slots costing 50 and 30 give 80, which is
		// compared against KingdomGold and later passed to SaveRunRestartEvent.
		int totalCost = 0;
		foreach (BuildingSlot bs in InfoCarrier.GetInfoCarrier().Preparations)
		{
			totalCost += bs.Cost;
		}
		
		if (_event.checkMoney && InfoCarrier.GetInfoCarrier().SaveData.KingdomGold >= totalCost)
		{
			// The panel gets the event type and two arguments, so confirming raises a new
			// RestartRunEvent; the two panels differ only in the second argument, false when gold
			// covers totalCost and true when it does not.
			ConfirmationPanel.CreateNew(TextManager.getTextManager().GetText("System_RestartRunConfirm"), typeof(RestartRunEvent), new object[2]{false,false});
		}
		else if (_event.checkMoney)
		{
			ConfirmationPanel.CreateNew(TextManager.getTextManager().GetText("System_RestartRunConfirm_noMoney"), typeof(RestartRunEvent), new object[2]{false,true});
		}
		else
		{
			LoadingPanel.CreateNew();
			
			string reason = string.Format(TextManager.getTextManager().GetText("Score_Heading_Retreat"), InfoCarrier.GetInfoCarrier().DungeonName, InfoCarrier.GetInfoCarrier().RaceName, InfoCarrier.GetInfoCarrier().ClassName);
			EventManager.AddEvent(new SaveStatEvent("RunEnd", reason));
			InfoCarrier ic = InfoCarrier.GetInfoCarrier();
			
			// The run GUID is read here before the next line clears it, so the saved record still
			// carries it.
			DungeonRunSaveData data = new DungeonRunSaveData(ic.RunGuid);
			InfoCarrier.GetInfoCarrier().RunGuid = null;
			data.Class = new TypeWrapper(ic.ClassChoice);
			data.Race = new TypeWrapper(ic.RaceChoice);
			data.Escape = true;
			data.Victory = false;
			data.Time = 0;
			data.DungeonType = new TypeWrapper(ic.Dungeon);
			
			// No accolades are awarded for a retreat, so Badges is stored as the integer value of
			// None.
			AccoladesEnum accolades = AccoladesEnum.None;
			data.Badges = (int)accolades;
			ic.DungeonRunData = data;
			
			if (_event.wipePreps)
			{
				// Wiping leaves exactly one PotionSlot and switches scene directly, so no
				// SaveRunRestartEvent with the cost is queued on this path.
				InfoCarrier.GetInfoCarrier().Preparations.Clear();
				InfoCarrier.GetInfoCarrier().Preparations.Add(new PotionSlot());
				EventManager.AddEvent(new SwitchSceneEvent("GameplayScene"));
				return;
			}
			
			EventManager.AddEvent(new SaveRunRestartEvent(InfoCarrier.GetInfoCarrier().ProfileName, totalCost));
		}
	}
}
