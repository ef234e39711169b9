/*
 * Sets up the kingdom scene and moves save data into and out of it. Awake creates the
 * KingdomObject, finds the persistent InfoCarrier or makes one, and clears its per-run choices. It
 * then spawns the render, event, animation, interface, toast and quest managers, registers the
 * kingdom handlers and queues a saved-login check. The static LoadSavedData stores a SaveData on
 * the carrier, queues its recorded events again and runs the private Load steps through the stored
 * instance. GetKingdomSaveData writes the current state back into the shared kingdomSave object,
 * and Update asks each frame for queued dungeon runs to be uploaded.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

//NOTE: This class is basically a wrapper for the KingdomObject.

public class KingdomManager : MonoBehaviour
{
	public static KingdomInterfaceManager interfaceManager;
	public static ToastManager toastManager;
	public static InfoCarrier infoCarrier;
	public static EventManager eventManager = null;
    public static AnimationManager animationManager;
	public static QuestManager questManager;
	public static KingdomObject kingdom;
	public static bool demoMode = false;
	private static KingdomManager currentManager;
	
	/// <summary>
	/// Collects builder events through AddSaveEvent; GetKingdomSaveData fills its other fields when
	/// asked.
	/// </summary>
	public static SaveData kingdomSave;
	
	void Awake ()
	{
		// Created first because AddKingdomHandlers sets its CurrentState.
		kingdom = new KingdomObject();
		
		// Reuses an InfoCarrier kept from an earlier scene. Otherwise it makes one with profile
		// "default", named so that this Find matches it next time.
		if(GameObject.Find("InfoCarrier")!= null)
		{
			infoCarrier = (InfoCarrier)GameObject.Find("InfoCarrier").GetComponent(typeof(InfoCarrier));
		}
		else
		{
			infoCarrier = (InfoCarrier)(new GameObject{name = "InfoCarrier"}).AddComponent(typeof(InfoCarrier));
			infoCarrier.ProfileName = "default";
		}
		
		infoCarrier.DemoMode = false;
		
		// By this point AddComponent has already run InfoCarrier.Awake, so the lists cleared here
		// are non-null.
		ScrubInfoCarrier();
		
		GameObject render = new GameObject {
			name = "RenderManager"
		};
		render.AddComponent (typeof(RenderManager));
		
		GameObject events = new GameObject {
			name = "EventManager"
		};
		eventManager = (EventManager)events.AddComponent (typeof(EventManager));
        GameObject animation = new GameObject { name = "Animation Manager" };
        animationManager = (AnimationManager)animation.AddComponent(typeof(AnimationManager));
       
		
		GameObject interfaceManagerObject = new GameObject();
		interfaceManagerObject.name = "InterfaceManager";
		interfaceManager = (KingdomInterfaceManager)interfaceManagerObject.AddComponent(typeof(KingdomInterfaceManager));
		
		// Need this separate to make sure that toasts are rendered on top of all menus.
		GameObject toastManagerObject = new GameObject();
		toastManagerObject.name = "ToastManager";
		toastManager = (ToastManager)interfaceManagerObject.AddComponent(typeof(ToastManager));
		
		questManager = new GameObject { name = "QuestManager" }.AddComponent(typeof(QuestManager)) as QuestManager;
		
		
		// Must follow the creation of the interface manager, because PreparationHandler is given
		// that manager's current character panel.
		this.AddKingdomHandlers();

		kingdomSave = new SaveData();
		
		// LoadSavedData is static and reaches the private Load steps through this reference.
		currentManager = this;
		EventManager.AddEvent (new CheckSavedLoginEvent());
	}
	
	private void LoadNotifications()
	{
		infoCarrier.NewQuests = infoCarrier.SaveData.newQuests;
		infoCarrier.NewPuzzles = infoCarrier.SaveData.newPuzzles;
	}

	private void LoadMoney()
	{
		EventManager.AddEvent(new SetKingdomGoldEvent(infoCarrier.SaveData.KingdomGold));
		interfaceManager.RefreshPanels();
	}
	
	private void LoadTrophyPrices()
	{
		kingdom.MonsterTrophyValues = infoCarrier.SaveData.MonsterTrophyValues;		
	}
	
	private void LoadSettings()
	{
		// InfoCarrier.Awake seeds 2, so a volume still above 1 is replaced by the saved one; a
		// value of 1 or less is kept.
		if(infoCarrier.VolumeMaster > 1f)
		{
			infoCarrier.VolumeMaster = infoCarrier.SaveData.VolumeMaster;
		}
		
		EventManager.AddEvent(new VolumeSetEvent(infoCarrier.VolumeMaster));
	}
	
	private void LoadEncouragements()
	{
		if(infoCarrier.EncouragementValues == null)
		{
			infoCarrier.EncouragementValues = infoCarrier.SaveData.EncouragementValues;
		}
		// if the encouragements are loaded and this ISN'T a puzzle dungeon, update the infoCarrier values based on the loaded values.
		else if(!infoCarrier.IsPuzzleDungeon)
		{
			// Keys are copied first because assigning through the indexer while enumerating Keys
			// would invalidate the enumerator. For keys present in both, the larger value wins:
			// current 3 and saved 5 gives 5, while current 7 and saved 5 keeps 7. Keys found only
			// in the save are not added.
			foreach(string key in new List<string>(infoCarrier.EncouragementValues.Keys))
			{
				if(infoCarrier.SaveData.EncouragementValues.ContainsKey(key))
				{
					if(infoCarrier.EncouragementValues[key] < infoCarrier.SaveData.EncouragementValues[key])
					{
						infoCarrier.EncouragementValues[key] = infoCarrier.SaveData.EncouragementValues[key];
					}
				}
			}	
		}
	}
	
	private void LoadCodex()
	{
		// Each codex list is taken from the save only when the carrier has none yet.
		if(infoCarrier.CodexEntries == null)
		{
			infoCarrier.CodexEntries = infoCarrier.SaveData.CodexEntries;
		}
		
		if(infoCarrier.CodexEntriesNew == null)
		{
			infoCarrier.CodexEntriesNew = infoCarrier.SaveData.CodexEntriesNew;
		}
		
		EventManager.AddEvent (new CodexAddEntryEvent("0|codexContentsPage"));
	}
	
	private void ScrubInfoCarrier()
	{
		infoCarrier.GoldAllowance = 0;
		infoCarrier.VictoryClasses.Clear();
		infoCarrier.VictoryAccolades = AccoladesEnum.None;
		infoCarrier.AvailableAccolades = AccoladesEnum.None;
		infoCarrier.GoldenMultiplierDungeonType = new TypeWrapper();
		
		// Current choices are copied into the previous-choice properties before being nulled, so
		// the last run's choices stay readable.
		infoCarrier.PrevClassChoice = infoCarrier.ClassChoice;
		infoCarrier.PrevRaceChoice = infoCarrier.RaceChoice;
		infoCarrier.PrevDungeon = infoCarrier.Dungeon;
		infoCarrier.PrevActiveQuest = infoCarrier.ActiveQuest;
		
		infoCarrier.ClassChoice = null;
		infoCarrier.RaceChoice = null;
		infoCarrier.Dungeon = null;
		infoCarrier.ActiveQuest = null;
		
		infoCarrier.ClassName = TextManager.getTextManager().GetText("Setup_Choose_Unknown_Text");
		infoCarrier.RaceName = TextManager.getTextManager().GetText("Setup_Choose_Unknown_Text");
		infoCarrier.DungeonName = TextManager.getTextManager().GetText("Setup_Choose_Unknown_Text");
		
		infoCarrier.IgnoreSaveFail = false;
		
		infoCarrier.Puzzles.Clear();
	}
	
	private void AddKingdomHandlers()
	{
		EventManager.AddHandler(new PreparationHandler(interfaceManager.GetCurrentCharPanel()));
		EventManager.AddHandler(new SalesHandler());
		EventManager.AddHandler(new KingdomStateHandler());
		EventManager.AddHandler(new KingdomGoldHandler());
		EventManager.AddHandler(new DungeonRunHandler());
		EventManager.AddHandler(new GodHandler());
		EventManager.AddHandler(new SaveLoadHandler());
		EventManager.AddHandler(new SystemHandler());
		EventManager.AddHandler(new StatsHandler());
		EventManager.AddHandler(new CodexHandler());
		kingdom.CurrentState = KingdomState.Building;
	}

	// Update is called once per frame
	void Update ()
	{
		if(infoCarrier.DungeonRunUploadQueue.Count > 0)
		{
			// If no SaveLoadHandler is registered, nothing is sent and the queue waits for a later
			// frame.
			SaveLoadHandler sHandler = (SaveLoadHandler)EventManager.GetHandlerByType(typeof(SaveLoadHandler));
			
			//This check ensures that we don't bombard the server with a zillion uploads on top of each other.
			if(sHandler != null && sHandler.savingNum < 1)
			{
				EventManager.AddEvent(new SaveAllDungeonRunsEvent(infoCarrier.ProfileName));
			}
		}
	}
	
	public static void AddSaveEvent(GameEvent _newEvent)
	{
		kingdomSave.kingdomBuilderList.Add( _newEvent );
	}
	
	public static SaveData GetKingdomSaveData()
	{
		// Always writes tutorialEnabled as false. The profile name, order stamps and auto-advance
		// come from the carrier's loaded SaveData, which must already be set.
		SaveData kData = kingdomSave;
		
		kData.tutorialEnabled = false;
		kData.KingdomGold = kingdom.Gold;
		kData.newQuests = infoCarrier.NewQuests;
		kData.newPuzzles = infoCarrier.NewPuzzles;
		kData.MonsterTrophyValues = kingdom.MonsterTrophyValues;
		kData.EncouragementValues = infoCarrier.EncouragementValues;
		kData.CodexEntries = infoCarrier.CodexEntries;
		kData.CodexEntriesNew = infoCarrier.CodexEntriesNew;
		kData.profileName = infoCarrier.SaveData.profileName;
		kData.VolumeMaster = infoCarrier.VolumeMaster;
		kData.orderStamp = infoCarrier.SaveData.orderStamp;
		kData.orderStampUpload = infoCarrier.SaveData.orderStampUpload;
		kData.autoAdvance = infoCarrier.SaveData.autoAdvance;
		kData.goldenMultiplierDungeon = infoCarrier.GoldenMultiplierDungeonType;
		
		return kData;
	}
	
	public static void LoadSavedData(SaveData _dataToLoadFrom)
	{
		// SaveData is stored first because every Load step below reads it.
		infoCarrier.SaveData = _dataToLoadFrom;
		infoCarrier.ProfileName = infoCarrier.SaveData.ProfileName;
		infoCarrier.GoldenMultiplierDungeonType = _dataToLoadFrom.GoldenMultiplierDungeon;
		kingdom.AutoAdvance = _dataToLoadFrom.AutoAdvance;
		
		if(_dataToLoadFrom.tutorialEnabled)
		{
			TutorialChoicePanel.CreateNew();
		}

		// The quest item pool is emptied before the saved events are queued again.
		InfoCarrier.GetInfoCarrier().QuestItemPool = new List<Type>();
		foreach(GameEvent _event in _dataToLoadFrom.KingdomBuilderList)
		{
			EventManager.AddEvent(_event);
		}
		currentManager.LoadNotifications();
		currentManager.LoadMoney();
		currentManager.LoadTrophyPrices();
		currentManager.LoadEncouragements();
		currentManager.LoadCodex();
		currentManager.LoadSettings();
		
		EventManager.AddEvent(new SetHintEvent(0));
		
		// LockerKill is consumed once: an event is queued and the field is cleared.
		if(infoCarrier.LockerKill != null)
		{
			EventManager.AddEvent(new LockerKillEvent(InfoCarrier.GetInfoCarrier().LockerKill));
			InfoCarrier.GetInfoCarrier().LockerKill = null;
		}
		
		EventManager.AddEvent(new LoadDungeonRunsEvent(infoCarrier.ProfileName));
	}
}
