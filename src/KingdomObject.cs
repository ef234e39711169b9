/*
 * State holder for the kingdom. It keeps gold and its cap, hint and preparation counters,
 * buildings, dungeons and random dungeons, UnattachedRuns, trophy values per monster type, gods,
 * shop items, vetoed items, potions and four toggle button groups. Each property hands out or
 * replaces the underlying object directly, so a caller that edits a returned list changes the
 * kingdom's own state. Two static helpers build fresh master lists of every class type and every
 * accolade.
 */
using System;
using System.Collections.Generic;

public class KingdomObject
{
    /// <summary>
    /// gold starts at 0 and goldMax at 400. The Gold setter does not clamp against GoldMax.
    /// </summary>
    protected int gold;
    protected int goldMax;

    /// <summary>
    /// preparationCost has no initialiser, so it starts at 0.
    /// </summary>
    protected int preparationCost;
    protected int hintNum;


    List<BuildingBase> buildings;
    List<DungeonBuildingBase> dungeons;
    List<DungeonBuildingBase> randomDungeons;
    List<DungeonRunSaveData> unattachedRuns;

    /// <summary>
    /// Keyed by monster Type; empty until filled by callers.
    /// </summary>
    Dictionary<Type, int> monsterTrophyValues;

    AccoladesEnum availableAccolades;

    List<Type> gods;
    List<Type> shopItems;
    /// <summary>
    /// The constructor fills this list with six types: the race and class of half-dragon, vampire
    /// and gorgon.
    /// </summary>
    List<Type> restrictedRaceClassList;
    /// <summary>
    /// Created with four null slots rather than empty, so Count is 4 from the start and indices 0
    /// to 3 can be assigned immediately.
    /// </summary>
    List<Type> vetoItems;

    /// <summary>
    /// Not set by the constructor, so it keeps its default until assigned.
    /// </summary>
    KingdomState currentState;

    PotionSlot potions;

    ToggleButtonGroup classGroup;
    ToggleButtonGroup raceGroup;
    ToggleButtonGroup dungeonGroup;
    ToggleButtonGroup questGroup;

    bool autoAdvance;

    public KingdomObject()
    {
        this.buildings = new List<BuildingBase>();
        this.dungeons = new List<DungeonBuildingBase>();
        this.randomDungeons = new List<DungeonBuildingBase>();
        this.unattachedRuns = new List<DungeonRunSaveData>();

        this.monsterTrophyValues = new Dictionary<Type, int>();

        this.availableAccolades = AccoladesEnum.None;

        this.gods = new List<Type>();

        this.shopItems = new List<Type>();
        this.vetoItems = new List<Type>(new Type[4]);

        this.potions = new PotionSlot();

        this.hintNum = 0;

        this.goldMax = 400;

        this.autoAdvance = true;

        this.classGroup = new ToggleButtonGroup();
        this.raceGroup = new ToggleButtonGroup();
        this.dungeonGroup = new ToggleButtonGroup();
        this.questGroup = new ToggleButtonGroup();

        this.restrictedRaceClassList = new List<Type>();
        this.restrictedRaceClassList.Add(typeof(RaceHalfDragon));
        this.restrictedRaceClassList.Add(typeof(ClassHalfDragon));
        this.restrictedRaceClassList.Add(typeof(RaceVampire));
        this.restrictedRaceClassList.Add(typeof(ClassVampire));
        this.restrictedRaceClassList.Add(typeof(RaceGorgon));
        this.restrictedRaceClassList.Add(typeof(ClassGorgon));
    }

    public int HintNum
    {
        get { return hintNum; }
        set { hintNum = value; }
    }

    public int Gold
    {
        get { return gold; }
        set { gold = value; }
    }

    public int GoldMax
    {
        get { return goldMax; }
        set { goldMax = value; }
    }

    public AccoladesEnum AvailableAccolades
    {
        get { return availableAccolades; }
        set { availableAccolades = value; }
    }

    public List<Type> Gods
    {
        get { return gods; }
        set { gods = value; }
    }

    public List<Type> ShopItems
    {
        get { return shopItems; }
        set { shopItems = value; }
    }

    /// <summary>
    /// Assigning a new list here replaces the four-slot list built by the constructor, and that
    /// list's shape goes with it.
    /// </summary>
    public List<Type> VetoItems
    {
        get { return vetoItems; }
        set { vetoItems = value; }
    }

    public List<Type> RestrictedRaceClassList
    {
        get { return restrictedRaceClassList; }
        set { restrictedRaceClassList = value; }
    }

    public int PreparationCost
    {
        get { return preparationCost; }
        set { preparationCost = value; }
    }

    public List<BuildingBase> Buildings
    {
        get { return buildings; }
        set { buildings = value; }
    }

    public List<DungeonBuildingBase> Dungeons
    {
        get { return dungeons; }
        set { dungeons = value; }
    }

    public List<DungeonBuildingBase> RandomDungeons
    {
        get { return randomDungeons; }
        set { randomDungeons = value; }
    }

    public List<DungeonRunSaveData> UnattachedRuns
    {
        get { return unattachedRuns; }
        set { unattachedRuns = value; }
    }

    public Dictionary<Type, int> MonsterTrophyValues
    {
        get { return monsterTrophyValues; }
        set { monsterTrophyValues = value; }
    }

    public KingdomState CurrentState
    {
        get { return currentState; }
        set { currentState = value; }
    }

    public PotionSlot Potions { get { return potions; } set { potions = value; } }

    public ToggleButtonGroup ClassGroup { get { return classGroup; } set { classGroup = value; } }

    public ToggleButtonGroup RaceGroup { get { return raceGroup; } set { raceGroup = value; } }

    public ToggleButtonGroup DungeonGroup { get { return dungeonGroup; } set { dungeonGroup = value; } }

    public ToggleButtonGroup QuestGroup { get { return questGroup; } set { questGroup = value; } }

    public bool AutoAdvance { get { return autoAdvance; } set { autoAdvance = value; } }


    /// <summary>
    /// Returns a new list of 18 class types on each call. It includes ClassVampire, ClassHalfDragon
    /// and ClassGorgon, which also appear in RestrictedRaceClassList; no filtering against that
    /// list happens here.
    /// </summary>
    public static List<Type> GetFullClassList()
    {
        List<Type> fullClassList = new List<Type>();
        fullClassList.Add(typeof(ClassFighter));
        fullClassList.Add(typeof(ClassBerserker));
        fullClassList.Add(typeof(ClassWarlord));

        fullClassList.Add(typeof(ClassTransmuter));
        fullClassList.Add(typeof(ClassVampire));

        fullClassList.Add(typeof(ClassThief));
        fullClassList.Add(typeof(ClassRogue));
        fullClassList.Add(typeof(ClassAssassin));

        fullClassList.Add(typeof(ClassCrusader));
        fullClassList.Add(typeof(ClassHalfDragon));

        fullClassList.Add(typeof(ClassPriest));
        fullClassList.Add(typeof(ClassMonk));
        fullClassList.Add(typeof(ClassPaladin));

        fullClassList.Add(typeof(ClassTinker));
        fullClassList.Add(typeof(ClassGorgon));
        
        fullClassList.Add(typeof(ClassWizard));
        fullClassList.Add(typeof(ClassSorcerer));
        fullClassList.Add(typeof(ClassBloodmage));

        return fullClassList;
    }

    /// <summary>
    /// Builds ten new accolade instances on every call, so each caller gets independent objects in
    /// a fixed order.
    /// </summary>
    public static List<AccoladeBase> GetFullAccoladeList()
    {
        List<AccoladeBase> fullAccoladeList = new List<AccoladeBase>();
        fullAccoladeList.Add(new CheekyAccolade());
        fullAccoladeList.Add(new FaithlessAccolade());
        fullAccoladeList.Add(new MaxLevelAccolade());
        fullAccoladeList.Add(new NoConversionAccolade());
        fullAccoladeList.Add(new NoSpendingAccolade());
        fullAccoladeList.Add(new PotionAccolade());
        fullAccoladeList.Add(new PuristAccolade());
        fullAccoladeList.Add(new SpecialistAccolade());
        fullAccoladeList.Add(new UnstoppableAccolade());
        fullAccoladeList.Add(new WarmongerAccolade());
        return fullAccoladeList;
    }
}
