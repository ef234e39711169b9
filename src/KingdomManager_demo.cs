/*
 * Builds a fixed demo kingdom when the scene wakes, with no saved data read. Awake finds or
 * creates the InfoCarrier and creates the render, event, animation, interface, toast and quest
 * managers, storing each in both its own statics and KingdomManager's statics. It then registers
 * the kingdom event handlers and calls LoadSavedData with an empty SaveData. That call queues a
 * set list of building, god, dungeon, locker, gold, volume and hint events. Order matters: the
 * interface manager must exist before AddKingdomHandlers reads its character panel, and
 * currentManager must be set before LoadSavedData reaches the private Load helpers through it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class KingdomManager_demo : MonoBehaviour
{
    public static EventManager eventManager;    
    public static KingdomInterfaceManager interfaceManager;
    public static ToastManager toastManager;
    public static InfoCarrier infoCarrier;
    public static AnimationManager animationManager;
    public static QuestManager questManager;
    public static KingdomObject kingdom;
    /// <summary>
    /// Set at the end of Awake; the static LoadSavedData calls the private Load helpers through
    /// this reference, so it must be assigned before that call.
    /// </summary>
    private static KingdomManager_demo currentManager;

    public static SaveData kingdomSave;
    /// <summary>
    /// Defaults to true and is copied into KingdomManager.demoMode at the start of Awake.
    /// </summary>
    public static bool demoMode = true;

    void Awake()
    {
        // The shared panels and handlers read KingdomManager's statics, so the demo hub fills them too.
        KingdomManager.demoMode = demoMode;
        kingdom = KingdomManager.kingdom = new KingdomObject();

        // Reuses an InfoCarrier object already in the scene if there is one; otherwise a new one
        // is created under that name, so later GameObject.Find("InfoCarrier") calls locate it, and
        // it gets the "default" profile.
        if ( GameObject.Find("InfoCarrier") != null )
        {
            infoCarrier = KingdomManager.infoCarrier = (InfoCarrier)GameObject.Find("InfoCarrier").GetComponent(typeof(InfoCarrier));
        }
        else
        {
            infoCarrier = KingdomManager.infoCarrier = (InfoCarrier)new GameObject("InfoCarrier").AddComponent(typeof(InfoCarrier));
            infoCarrier.ProfileName = "default";
        }
        // Set on either branch; ScoreScreenManager reads DemoMode to decide whether to register
        // its dungeon save/load handler.
        infoCarrier.DemoMode = true;

        // Clears the previous run's choices and flags before any manager or handler is created.
        ScrubInfoCarrier();

        new GameObject("RenderManager").AddComponent( typeof( RenderManager ) );
        eventManager = KingdomManager.eventManager = (EventManager)new GameObject("EventManager").AddComponent(typeof(EventManager));
        animationManager = KingdomManager.animationManager = (AnimationManager)new GameObject("Animation Manager").AddComponent(typeof(AnimationManager));

        GameObject interfaceManagerObject = new GameObject();

        interfaceManagerObject.name = "InterfaceManager";
        interfaceManager = KingdomManager.interfaceManager = (KingdomInterfaceManager)interfaceManagerObject.AddComponent(typeof(KingdomInterfaceManager));

        GameObject toastManagerObject = new GameObject();
        toastManagerObject.name = "ToastManager";
        toastManager = KingdomManager.toastManager = (ToastManager)interfaceManagerObject.AddComponent(typeof(ToastManager));

        questManager = KingdomManager.questManager = (QuestManager)new GameObject("QuestManager").AddComponent(typeof(QuestManager));

        // Must follow the interface manager's creation, because PreparationHandler is built with
        // interfaceManager.GetCurrentCharPanel().
        AddKingdomHandlers();

        kingdomSave = KingdomManager.kingdomSave = new SaveData();

        currentManager = this;

        // An empty SaveData, so the profile name copied from it is whatever a new SaveData holds;
        // everything else comes from the fixed event list.
        LoadSavedData(new SaveData());
    }

    private void LoadNotifications()
    {
        infoCarrier.NewQuests = false;
        infoCarrier.NewPuzzles = false;
    }

    private void LoadMoney()
    {
        // Gold is always set to 100 through an event, then the panels are refreshed.
        EventManager.AddEvent(new SetKingdomGoldEvent(100));
        interfaceManager.RefreshPanels();
    }

    private void LoadTrophyPrices()
    {
        KingdomManager.kingdom.MonsterTrophyValues = new Dictionary<Type, int>();
    }

    private void LoadSettings()
    {
        EventManager.AddEvent(new VolumeSetEvent(1f));
    }

    private void LoadEncouragements()
    {
        infoCarrier.EncouragementValues = new Dictionary<string, int>();
    }

    private void LoadCodex()
    {
        infoCarrier.CodexEntries = new List<string>();
    }

    /// <summary>
    /// Moves the current class, race, dungeon and quest into the Prev fields, then nulls them and
    /// sets the display names to the localized unknown text.
    /// </summary>
    private void ScrubInfoCarrier()
    {
        infoCarrier.GoldAllowance = 0;
        infoCarrier.VictoryClasses.Clear();

        infoCarrier.VictoryAccolades = AccoladesEnum.None;
        infoCarrier.AvailableAccolades = AccoladesEnum.None;
        infoCarrier.GoldenMultiplierDungeonType = new TypeWrapper();


        // These copies must come before the nulling below, or the previous choices would be lost.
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
        EventManager.AddHandler(new SystemHandler());
        EventManager.AddHandler(new StatsHandler());

        // The kingdom starts in the Building state once all handlers are registered.
        kingdom.CurrentState = KingdomState.Building;
    }

    void Update()
    {
    }

    /// <summary>
    /// Takes the event and does nothing with it; the demo records no save events.
    /// </summary>
    public static void AddSaveEvent(GameEvent _newEvent)
    {
    }

    /// <summary>
    /// Returns a new, empty SaveData on each call; nothing from the kingdom is written into it.
    /// </summary>
    public static SaveData GetKingdomSaveData()
    {
        SaveData newData = new SaveData();
        return newData;
    }

    /// <summary>
    /// Only the SaveData reference and profile name come from the argument; the buildings, gods,
    /// dungeons and locker items are always the same. Each is queued through EventManager.AddEvent,
    /// so the registered handlers do the actual work.
    /// </summary>
    public static void LoadSavedData(SaveData _dataToLoadFrom)
    {
        infoCarrier.SaveData = _dataToLoadFrom;
        infoCarrier.ProfileName = infoCarrier.SaveData.ProfileName;
        infoCarrier.GoldenMultiplierDungeonType = new TypeWrapper();
        kingdom.AutoAdvance = true;

        // The quest item pool is reset to an empty list on each load.
        InfoCarrier.GetInfoCarrier().QuestItemPool = new List<Type>();

        EventManager.AddEvent(new BuildingSpawnEvent(typeof(MapRose)));

        EventManager.AddEvent(new BuildingSpawnEvent(typeof(AdventurersGuild_lvl2)));
        EventManager.AddEvent(new BuildingSpawnEvent(typeof(ThiefDen_lvl1)));
        EventManager.AddEvent(new BuildingSpawnEvent(typeof(WizardsTower_lvl1)));
        EventManager.AddEvent(new BuildingSpawnEvent(typeof(Church_lvl1)));
        EventManager.AddEvent(new BuildingSpawnEvent(typeof(HumanHome_lvl1)));
        EventManager.AddEvent(new BuildingSpawnEvent(typeof(ElfHome_lvl1)));
        EventManager.AddEvent(new BuildingSpawnEvent(typeof(DwarfHome_lvl1)));
        EventManager.AddEvent(new BuildingSpawnEvent(typeof(Bank_lvl2)));
        EventManager.AddEvent(new BuildingSpawnEvent(typeof(Bazaar_lvl2)));

        EventManager.AddEvent(new AddGodToKingdomEvent(typeof(GodGlowingGuardian)));
        EventManager.AddEvent(new AddGodToKingdomEvent(typeof(GodMysteraAnnur)));
        EventManager.AddEvent(new AddGodToKingdomEvent(typeof(GodPactmaker)));
        EventManager.AddEvent(new AddGodToKingdomEvent(typeof(GodDracul)));
        EventManager.AddEvent(new AddGodToKingdomEvent(typeof(GodTikkiTooki)));
        EventManager.AddEvent(new AddGodToKingdomEvent(typeof(GodTaurog)));
        EventManager.AddEvent(new AddGodToKingdomEvent(typeof(GodBinlor)));
        EventManager.AddEvent(new AddGodToKingdomEvent(typeof(GodEarthmother)));
        EventManager.AddEvent(new AddGodToKingdomEvent(typeof(GodJehoraJeheyu)));

        EventManager.AddEvent(new DungeonBuildingSpawnEvent(typeof(TutorialDungeonLiveFire_Building)));
        EventManager.AddEvent(new DungeonBuildingSpawnEvent(typeof(TutorialDungeon01_Building)));
        EventManager.AddEvent(new DungeonBuildingSpawnEvent(typeof(TutorialDungeon02_Building)));
        EventManager.AddEvent(new DungeonBuildingSpawnEvent(typeof(TutorialDungeon03_Building)));
        EventManager.AddEvent(new DungeonBuildingSpawnEvent(typeof(TutorialDungeon04_Building)));
        EventManager.AddEvent(new DungeonBuildingSpawnEvent(typeof(HalflingDungeon_Building)));
        EventManager.AddEvent(new DungeonBuildingSpawnEvent(typeof(PriestGatewayDungeon_Building)));
        EventManager.AddEvent(new DungeonBuildingSpawnEvent(typeof(BridgeTrollDungeon_Building)));
        EventManager.AddEvent(new DungeonBuildingSpawnEvent(typeof(IckSwampDungeon_Building)));

        EventManager.AddEvent(new LockerAddEvent(typeof(FineSwordItem), 0));
        EventManager.AddEvent(new LockerAddEvent(typeof(TowerShieldItem), 1));


        // Called through currentManager because this method is static and these helpers are
        // instance methods.
        currentManager.LoadNotifications();
        currentManager.LoadMoney();
        currentManager.LoadTrophyPrices();
        currentManager.LoadEncouragements();
        currentManager.LoadCodex();
        currentManager.LoadSettings();

        EventManager.AddEvent(new SetHintEvent(0));

        // A pending LockerKill is queued as an event and then cleared, so it is raised only once.
        if (infoCarrier.LockerKill != null)
        {
            EventManager.AddEvent(new LockerKillEvent(InfoCarrier.GetInfoCarrier().LockerKill));
            InfoCarrier.GetInfoCarrier().LockerKill = null;
        }

        // Queued after all spawn events, so it comes last in the load sequence.
        EventManager.AddEvent(new LoadRunsCompleteEvent());
        // No SaveLoadHandler ends the demo's load, so it ends here once its setup is queued.
        infoCarrier.IsLoading = false;
    }
}
