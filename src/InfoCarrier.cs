/*
 * Carries session state between scenes on one persistent component. That state covers character,
 * race and dungeon choices with their previous values, item and enemy type pools, quest, puzzle,
 * codex and save data, and audio and login fields. Awake registers the instance as the static
 * carrier returned by GetInfoCarrier, keeps it alive across scene loads and creates most
 * collections. Other code then reads and writes it through plain properties. QuestData,
 * EncouragementValues, CodexEntries and MonsterTrophyValues stay null until something assigns
 * them.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class InfoCarrier : MonoBehaviour
{
	static InfoCarrier currentCarrier;
	
	/// <summary>
	/// Starts at 0, but Awake replaces it with 2; KingdomManager.LoadSettings treats a value above
	/// 1 as a cue to take the saved volume.
	/// </summary>
	float volumeMaster = 0;
	
	Type classChoice;
	Type raceChoice;
	/// <summary>
	/// The previous-choice fields hold what KingdomManager.ScrubInfoCarrier copied across before it
	/// cleared the current choices.
	/// </summary>
	Type prevClassChoice;
	Type prevRaceChoice;
	
	string className;
	string raceName;
	
	Type dungeon;
	Type prevDungeon;
	
	List<PuzzleBase> currentPuzzleList;
	string dungeonName;
	
	List<BuildingSlot> upgradeSlots;
	List<BuildingSlot> preparations;
	List<PuzzleBase> puzzles;
	
	List<Type> enemyTypes;
	List<Type> bossTypes;
	List<Type> godTypes;
	
	int shopCount;
	int goldAllowance;
	
	List<Type> shopItemTypes;
	List<Type> potionItemTypes;
	/// <summary>
	/// Item type pools by tier, filled in Awake; tiers 1 and 2 start with the same ten types.
	/// </summary>
	public List<Type> itemTier0;
	public List<Type> itemTier1;
	public List<Type> itemTier2;
	public List<Type> itemTier3;
	List<Type> questItemPool;
	
	List<Type> victoryClasses;
	AccoladesEnum victoryAccolades;
	AccoladesEnum availableAccolades;
	
	Dictionary<Type, int> monsterTrophyValues;
	/// <summary>
	/// Stays null until KingdomManager.LoadEncouragements takes the saved dictionary; after that it
	/// keeps the higher of the current and saved value for each key.
	/// </summary>
	Dictionary<string, int> encouragementValues;
	List<string> codexEntries;
	List<string> codexEntriesNew;
	
	/// <summary>
	/// Written to and read from SaveData by KingdomManager, and replaced with a fresh wrapper in
	/// Awake and on every kingdom scrub.
	/// </summary>
	TypeWrapper goldenMultiplierDungeonType;
	
	string profileName;

	SaveData saveData;
	string saveDataString;
	
	string runDataString;
	
	/// <summary>
	/// Finished runs waiting to upload; KingdomManager.Update asks for an upload each frame while
	/// this list is non-empty.
	/// </summary>
	List<DungeonRunSaveData> runUploadQueue;
	DungeonRunSaveData runData;
	ScoreData scoreData;
	LootData lootData;

	bool returnedFromDungeon = false;
	
	bool demoMode = false;
	string runGuid;
	
	bool forceQuestRefresh = false;
	
	List<QuestBase> questData;
	QuestBase activeQuest;
	QuestBase prevActiveQuest;
	
	bool newQuests = false;
	bool newPuzzles = false;
	/// <summary>
	/// When set, GridManager skips the AuraHandler and KingdomManager leaves encouragement values
	/// unmerged.
	/// </summary>
	bool isPuzzleDungeon = false;
	bool isLoading = false;
	bool ignoreSaveFail = false;
	
	bool saveRetryPanelOpen = false;
	
	bool online = false;
	
	bool secretsEnabled;
	
	bool isValueDungeon;
	
	/// <summary>
	/// Handed over to KingdomManager.LoadSavedData, which raises one LockerKillEvent for it and
	/// then sets it back to null.
	/// </summary>
	Type lockerKill;
	
	public bool DemoMode
	{
		get{ return demoMode; } 
		set{ demoMode = value; }
	}
	public float VolumeMaster
	{
		get{ return volumeMaster; } 
		set{ volumeMaster = value; }
	}
	public Type LockerKill
	{
		get { return lockerKill; }
		set { lockerKill = value; }
	}
	
	public string username;
	public string passwordHash;
	public string verificationHash;

	public string ipAddress;
	public Type RaceChoice
	{
		get { return raceChoice; }
		set { raceChoice = value; }
	}
	
	public Type ClassChoice
	{
		get { return classChoice; }
		set { classChoice = value; }
	}
	
	public Type PrevRaceChoice
	{
		get { return prevRaceChoice; }
		set { prevRaceChoice = value; }
	}
	
	public Type PrevClassChoice
	{
		get { return prevClassChoice; }
		set { prevClassChoice = value; }
	}
	
	public string RaceName
	{
		get { return raceName; }
		set { raceName= value; }
	}
	
	public string ClassName
	{
		get { return className; }
		set { className = value; }
	}
	
	public string ProfileName
	{
		get { return profileName; }
		set { profileName = value; }
	}
	
	public SaveData SaveData
	{
		get { return saveData; }
		set { saveData = value; }
	}
	
	public string SaveDataString
	{
		get { return saveDataString; }
		set { saveDataString = value; }
	}
	
	public string RunDataString
	{
		get { return runDataString; }
		set { runDataString = value; }
	}
	public List<DungeonRunSaveData> DungeonRunUploadQueue
	{
		get { return runUploadQueue; }
		set { runUploadQueue = value; }
	}
	
	public DungeonRunSaveData DungeonRunData
	{
		get { return runData; }
		set { runData = value; }
	}
	
	public ScoreData ScoreData
	{
		get { return scoreData; }
		set { scoreData = value; }
	}
	
	public LootData LootData
	{
		get { return lootData; }
		set { lootData = value; }
	}
	
	public List<QuestBase> QuestData
	{
		get { return questData; }
		set { questData = value; }
	}
	
	public QuestBase ActiveQuest
	{
		get { return activeQuest; }
		set { activeQuest = value; }
	}
	
	public QuestBase PrevActiveQuest
	{
		get { return prevActiveQuest; }
		set { prevActiveQuest = value; }
	}
	
	public List<PuzzleBase> Puzzles
	{
		get { return puzzles; }
		set { puzzles = value; }
	}
	
	public Type Dungeon
	{
		get { return dungeon; }
		set { dungeon = value; }
	}
	
	public Type PrevDungeon
	{
		get { return prevDungeon; }
		set { prevDungeon = value; }
	}
	
	public List<PuzzleBase> CurrentPuzzleList
	{
		get { return currentPuzzleList; }
		set { currentPuzzleList = value; }
	}
	
	public string DungeonName
	{
		get { return dungeonName; }
		set { dungeonName = value; }
	}
	
	public List<BuildingSlot> Preparations
	{
		get { return preparations; }
		set { preparations = value; }
	}
	
	public List<BuildingSlot> UpgradeSlots
	{
		get { return upgradeSlots; }
		set { upgradeSlots = value; }
	}
	
	public List<Type> GodTypes
	{
		get { return godTypes; }
		set { godTypes = value; }
	}
	
	public int ShopCount
	{
		get { return shopCount; }
		set { shopCount = value; }
	}
	
	public int GoldAllowance
	{
		get { return goldAllowance; }
		set { goldAllowance = value; }
	}
	
	public List<Type> ShopItemTypes
	{
		get { return shopItemTypes; }
		set { shopItemTypes = value; }	
	}
	
	public List<Type> PotionItemTypes
	{
		get { return potionItemTypes; }
		set { potionItemTypes = value; }	
	}
	
	public List<Type> QuestItemPool
	{
		get { return questItemPool; }
		set { questItemPool = value; }	
	}
	
	public List<Type> EnemyTypes
	{
		get { return enemyTypes; }
		set { enemyTypes = value; }
	}
	
	public List<Type> BossTypes
	{
		get { return bossTypes; }
		set { bossTypes = value; }
	}

	public bool ReturnedFromDungeon
	{
		get { return returnedFromDungeon; }
		set { returnedFromDungeon = value; }
	}
	
	public bool SecretsEnabled
	{
		get { return secretsEnabled; }
		set { secretsEnabled = value; }
	}
	
	public bool IsPuzzleDungeon
	{
		get { return isPuzzleDungeon; }
		set { isPuzzleDungeon = value; }
	}
	
	public bool IsValueDungeon
	{
		get { return isValueDungeon; }
		set { isValueDungeon = value; }
	}
	
	public bool IsLoading
	{
		get { return isLoading; }
		set { isLoading = value; }	
	}
	
	public bool ForceQuestRefresh
	{
		get { return forceQuestRefresh; }
		set { forceQuestRefresh = value; }
	}
	
	public bool NewQuests
	{
		get { return newQuests; }
		set { newQuests = value; }
	}
	
	public bool NewPuzzles
	{
		get { return newPuzzles; }
		set { newPuzzles = value; }
	}
	
	public bool IgnoreSaveFail
	{
		get { return ignoreSaveFail; }
		set { ignoreSaveFail = value; }	
	}
	
	public bool SaveRetryPanelOpen
	{
		get { return saveRetryPanelOpen; }
		set { saveRetryPanelOpen = value; }	
	}
	
	public bool Online
	{
		get { return online; }
		set { online = value; }	
	}
	
	public Dictionary<Type, int> MonsterTrophyValues
	{
		get { return monsterTrophyValues; }
		set { monsterTrophyValues = value; }	
	}
	
	public Dictionary<string, int> EncouragementValues
	{
		get { return encouragementValues; }
		set { encouragementValues = value; }	
	}
	public List<string> CodexEntries
	{
		get { return codexEntries; }
		set { codexEntries = value; }	
	}
	
	public List<string> CodexEntriesNew
	{
		get { return codexEntriesNew; }
		set { codexEntriesNew = value; }	
	}
	
	public TypeWrapper GoldenMultiplierDungeonType
	{
		get{ return goldenMultiplierDungeonType; }
		set{ goldenMultiplierDungeonType = value; }	
	}
	
	public List<Type> VictoryClasses
	{
		get{ return victoryClasses; }
		set{ victoryClasses = value; }	
	}
	
	public AccoladesEnum VictoryAccolades
	{
		get{ return victoryAccolades; }
		set{ victoryAccolades = value; }	
	}
	
	public AccoladesEnum AvailableAccolades
	{
		get{ return availableAccolades; }
		set{ availableAccolades = value; }	
	}
	
	public string RunGuid
	{
		get 
		{ 
			// Generated lazily on the first read, so every read returns the same id until it is
			// cleared.
			if(runGuid == null)
			{
				runGuid = Guid.NewGuid().ToString();
			}
			return runGuid;
		}
		// Any assignment, whatever its value, clears the id, so the next read creates a new GUID.
		set { runGuid = null; }
	}
	
	// Use this for initialization
	void Awake ()
	{
		// Set first so GetInfoCarrier works for anything that runs after this point; a later
		// InfoCarrier that wakes replaces it.
		currentCarrier = this;
		// Keeps the object across scene loads, which lets KingdomManager find the existing carrier
		// by its object name.
		DontDestroyOnLoad(this);
		
		// hack a default value in here, but not if this is a loaded value
		volumeMaster = 2f;
		
		preparations = new List<BuildingSlot>();
		upgradeSlots = new List<BuildingSlot>();
		// KingdomManager.ScrubInfoCarrier clears this list and VictoryClasses, so both must be
		// non-null after Awake.
		Puzzles = new List<PuzzleBase>();
		godTypes = new List<Type>();
		shopItemTypes = new List<Type>();
		potionItemTypes = new List<Type>();
		questItemPool = new List<Type>();
		itemTier0 = new List<Type> {typeof (PromoBadgeItem), typeof (PromoHeartItem), typeof(PromoPendantItem), typeof(PromoSwordItem)};
		itemTier1 = new List<Type> {typeof (HealthPotionItem), typeof (ManaPotionItem), typeof (HealthPendantItem), typeof (ManaPendantItem),
									typeof (BloodySigilItem), typeof (FineSwordItem), typeof (TrollHeartItem), typeof (BadgeOfHonourItem), typeof (TowerShieldItem), typeof (SpoonItem) };
		itemTier2 = new List<Type> {typeof (HealthPotionItem), typeof (ManaPotionItem), typeof (HealthPendantItem), typeof (ManaPendantItem),
									typeof (BloodySigilItem), typeof (FineSwordItem), typeof (TrollHeartItem), typeof (BadgeOfHonourItem), typeof (TowerShieldItem), typeof (SpoonItem) };
		itemTier3 = new List<Type> {typeof (DwarvenGauntletsItem), typeof (ElvenBootsItem), typeof (KegOHealthItem), typeof (KegOManaItem),
									typeof (AlchemistsScrollItem), typeof (WickedGuitarItem), typeof (YendorAmuletItem), typeof (ZotOrbItem) };
		enemyTypes = new List<Type>();
		bossTypes = new List<Type>();
		LockerKill = null;
		
		SecretsEnabled = false;
		
		saveDataString = String.Empty;
		RunDataString = String.Empty;
		
		username = String.Empty;
		passwordHash = String.Empty;
		
		ipAddress = "1";
		
		isLoading = true;
		
		runUploadQueue = new List<DungeonRunSaveData>();
		// KingdomManager.ScrubInfoCarrier clears this again, replaces the TypeWrapper and resets
		// both accolade sets to None.
		victoryClasses = new List<Type>();
		victoryAccolades = AccoladesEnum.None;
		availableAccolades = AccoladesEnum.None;
		goldenMultiplierDungeonType = new TypeWrapper();
		// CodexEntries is left null here, so KingdomManager.LoadCodex copies it from the save;
		// this list is already non-null there and is kept as it is.
		codexEntriesNew = new List<string>();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	public void setIPAddress(string _ip)
	{
		ipAddress = _ip;
	}

	/// <summary>
	/// Returns the instance that last ran Awake, or null if none has.
	/// </summary>
	public static InfoCarrier GetInfoCarrier()
	{
		return currentCarrier;
	}
}
