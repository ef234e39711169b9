/*
 * Tracks the player's current quests and the types of completed quests, and holds a table in which
 * each class type maps to three quest types. Awake builds that table and registers a QuestHandler
 * bound to this manager. After a dungeon run, SetupQuestsAfterDungeonRun copies completion state,
 * and RandomQuest fields, from InfoCarrier.QuestData back onto current quests of the same runtime
 * type. SetupDungeonQuests resets a quest list and attaches handlers for the quests that apply to
 * the current dungeon. GetViableDungeons and GetViableClasses check the kingdom's recorded dungeon
 * runs to find which dungeons or classes a quest can still be done with.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class QuestManager : MonoBehaviour
{

    protected List<QuestBase> currentQuests;
    protected List<Type> completeQuests;
    /// <summary>
    /// Filled once in Awake; Dictionary.Add throws on a repeated key, so each class type may appear
    /// only once.
    /// </summary>
    protected Dictionary<Type, Type[]> classQuestList;

    public List<QuestBase> CurrentQuests { get { return currentQuests; } set { currentQuests = value; } }
    public List<Type> CompleteQuests { get { return completeQuests; } set { completeQuests = value; } }

    void Awake()
    {
        EventManager.AddHandler(new QuestHandler(this));
        currentQuests = new List<QuestBase>();
        completeQuests = new List<Type>();

        classQuestList = new Dictionary<Type, Type[]>();
        classQuestList.Add(typeof(ClassMonk), new Type[] { typeof(EasyMonkQuest), typeof(MonkQuest_02), typeof(MonkQuest_03) });
        classQuestList.Add(typeof(ClassBloodmage), new Type[] { typeof(EasyBloodMageQuest), typeof(BloodMageQuest_02), typeof(BloodMageQuest_03) });
        classQuestList.Add(typeof(ClassFighter), new Type[] { typeof(EasyFighterQuest), typeof(FighterQuest_02), typeof(FighterQuest_03) });
        classQuestList.Add(typeof(ClassBerserker), new Type[] { typeof(EasyBerserkerQuest), typeof(BerserkerQuest_02), typeof(BerserkerQuest_03) });
        classQuestList.Add(typeof(ClassRogue), new Type[] { typeof(EasyRogueQuest), typeof(RogueQuest_02), typeof(RogueQuest_03) });
        classQuestList.Add(typeof(ClassAssassin), new Type[] { typeof(EasyAssassinQuest), typeof(AssassinQuest_01), typeof(AssassinQuest_03) });
        classQuestList.Add(typeof(ClassPriest), new Type[] { typeof(EasyPriestQuest), typeof(PriestQuest_02), typeof(PriestQuest_03) });
        classQuestList.Add(typeof(ClassPaladin), new Type[] { typeof(EasyPaladinQuest), typeof(PaladinQuest_02), typeof(PaladinQuest_03) });
        classQuestList.Add(typeof(ClassWizard), new Type[] { typeof(EasyWizardQuest), typeof(WizardQuest_02), typeof(WizardQuest_03) });
        classQuestList.Add(typeof(ClassThief), new Type[] { typeof(EasyThiefQuest), typeof(ThiefQuest_02), typeof(ThiefQuest_03) });
        classQuestList.Add(typeof(ClassSorcerer), new Type[] { typeof(EasySorcererQuest), typeof(SorcererQuest_02), typeof(SorcererQuest_03) });
        classQuestList.Add(typeof(ClassWarlord), new Type[] { typeof(EasyWarlordQuest), typeof(WarlordQuest_02), typeof(WarlordQuest_03) });
    }

    void Update()
    {
    }

    public void SetupQuestsAfterDungeonRun()
    {
        // Quests are matched by exact runtime type; if several current quests share a type, each
        // gets the data, and when QuestData holds the same type twice, the later entry wins.
        foreach (QuestBase dataQuest in InfoCarrier.GetInfoCarrier().QuestData)
        {
            foreach (QuestBase quest in currentQuests)
            {
                if (dataQuest.GetType() == quest.GetType())
                {
                    quest.Complete = dataQuest.Complete;
                    // An exact type match, so a subclass of RandomQuest gets only Complete copied,
                    // not these fields.
                    if (quest.GetType() == typeof(RandomQuest))
                    {
                        ((RandomQuest)quest).Accolade = ((RandomQuest)dataQuest).Accolade;
                        ((RandomQuest)quest).Dungeon = ((RandomQuest)dataQuest).Dungeon;
                        ((RandomQuest)quest).raceList = ((RandomQuest)dataQuest).raceList;
                        ((RandomQuest)quest).classList = ((RandomQuest)dataQuest).classList;
                        ((RandomQuest)quest).shouldReset = ((RandomQuest)dataQuest).shouldReset;
                    }
                }
            }
        }
    }


    public void SetupDungeonQuests(List<QuestBase> _questList)
    {
        bool addToList = true;

        foreach (QuestBase quest in _questList)
        {
            // Every quest in the list is reset to incomplete, including those not attached below.
            quest.Complete = false;
            addToList = true;
            
            //If this quest is dungeon specific, check if it should be added to the dungeon, or not
            if (quest.Dungeon != null || quest.DungeonList.Count > 0)
            {
                // A dungeon-specific quest applies only when InfoCarrier's current dungeon equals
                // its Dungeon or is a key in its DungeonList; a quest with neither always applies.
                addToList = false;
                if (quest.Dungeon == InfoCarrier.GetInfoCarrier().Dungeon)
                {
                    addToList = true;
                }
                if (quest.DungeonList.ContainsKey(InfoCarrier.GetInfoCarrier().Dungeon))
                {
                    addToList = true;
                }
            }
            
            //Add the quest to the quest manager
            if( addToList )
            {
                quest.AddHandler();
            }

        }
    }

    public Type[] GetClassQuests(Type _class)
    {
        if (classQuestList.ContainsKey(_class))
            return classQuestList[_class];
        // An unknown class gets an empty array rather than an exception.
        return new Type[0];
    }

    public List<Type> GetViableDungeons(QuestBase _quest)
    {
        QuestBase quest = _quest;
        List<Type> returnV = new List<Type>();
        // A copy, so the decrements below leave the quest's own DungeonList unchanged.
        Dictionary<Type,int> dungeons = new Dictionary<Type,int>(quest.DungeonList);



        //Search dungeon runs for a valid victory
        if( quest.Dungeon != null )
        {
            // A fixed dungeon is returned as the only option, with no check of past runs.
            returnV.Add(quest.Dungeon);
            return returnV;
        }

        if (dungeons.Keys.Count > 0)
        {
            // With only one listed dungeon, that dungeon is returned without counting runs.
            if (dungeons.Keys.Count == 1)
            {
                foreach (Type result in dungeons.Keys)
                {
                    returnV.Add(result);
                    return returnV;
                }
            }

            // Each escaped victory that passes the race and class filters uses up one of that
            // dungeon's required count; for example, a required count of 2 with one matching win
            // leaves 1, so the dungeon is still viable.
            // Runs of a building removed from the map are kept unattached and count as well.
            List<DungeonRunSaveData> runs = new List<DungeonRunSaveData>(KingdomManager.kingdom.UnattachedRuns);
            // Runs from every dungeon building still on the map are added to the unattached ones.
            foreach (DungeonBuildingBase dungeon in KingdomManager.kingdom.Dungeons)
            {
                runs.AddRange(dungeon.DungeonRuns);
            }
            foreach (DungeonRunSaveData run in runs)
            {
                // Runs with no recorded dungeon type, or for dungeons the quest does not list, are
                // skipped.
                if (run.DungeonType.Type != null && dungeons.ContainsKey(run.DungeonType.Type))
                {
                    if (run.Escape && run.Victory)
                    {
                        bool raceCheck = true;
                        bool classCheck = true;
                        bool accoladeCheck = true;
                        if (quest.raceList.Count > 0)
                        {
                            raceCheck = false;
                            if (quest.raceList.Contains(run.Race.Type))
                                raceCheck = true;
                        }
                        if (quest.classList.Count > 0)
                        {
                            classCheck = false;
                            if (quest.classList.Contains(run.Class.Type))
                                classCheck = true;
                        }
                        if (quest.Accolade != null)
                        {
                            // Any quest with an accolade set fails this check, so its runs never
                            // reduce a count here.
                            accoladeCheck = false;
                        }
                        if (raceCheck && classCheck && accoladeCheck)
                        {
                            dungeons[run.DungeonType.Type] -= 1;
                        }
                    }
                }
            }

            // Counts can drop below zero; for example, a required count of 1 with two matching
            // wins ends at -1, and that dungeon is left out.
            foreach (Type key in dungeons.Keys)
            {
                if (dungeons[key] > 0)
                    returnV.Add(key);
            }
            return returnV;
        }
        else
        {
            return returnV;
        }
    }

    /// <summary>
    /// Starts from the quest's class list, or from every class that kingdom buildings offer when
    /// the list is empty, then removes classes that already have a qualifying win in the given
    /// dungeon.
    /// </summary>
    public List<Type> GetViableClasses(QuestBase _quest, Type _dungeonType)
    {
        List<Type> returnV = new List<Type>(_quest.classList);

        //If no classes were specified, give all classes we know
        if( returnV.Count == 0 )
        {
            foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
            {
                // Both plain and race-specific class types are added, so a class offered by two
                // buildings appears twice.
                returnV.AddRange(building.ClassTypes);
                returnV.AddRange(building.RaceClassTypes.Values);
            }
        }


        //Search dungeon runs for a victory
        DungeonBuildingBase dungeonType = null;
        // Stops at the first kingdom dungeon whose Dungeon object has exactly the requested
        // runtime type.
        foreach (DungeonBuildingBase dungeon in KingdomManager.kingdom.Dungeons)
        {
            if (dungeon.Dungeon.GetType() == _dungeonType)
            {
                dungeonType = dungeon;
                break;
            }
        }

        // IsSubclassOf is false for VictoryQuestBase itself, so only derived quest types are
        // filtered; every other quest gets the list back unchanged.
        if (dungeonType != null && _quest.GetType().IsSubclassOf(typeof(VictoryQuestBase)) )
        {
            // Only this dungeon's own runs are checked; unattached runs are not, unlike in
            // GetViableDungeons.
            foreach (DungeonRunSaveData run in dungeonType.DungeonRuns)
            {
                if (run.Escape && run.Victory)
                {
                    bool raceCheck = true;
                    bool classCheck = true;
                    bool accoladeCheck = true;
                    if (_quest.raceList.Count > 0)
                    {
                        raceCheck = false;
                        if (_quest.raceList.Contains(run.Race.Type))
                            raceCheck = true;
                    }
                    if (_quest.classList.Count > 0)
                    {
                        classCheck = false;
                        if (_quest.classList.Contains(run.Class.Type))
                            classCheck = true;
                    }
                    if (_quest.Accolade != null)
                    {
                        accoladeCheck = false;
                    }
                    if( raceCheck && classCheck && accoladeCheck )
                    {
                        // List.Remove drops only the first occurrence of the class.
                        returnV.Remove( run.Class.Type );
                    }
                }
            }
        }

        return returnV;
    }
}
