/*
 * Handles the race, class, dungeon and preparation choices made before a run, then starts the run.
 * Choices are stored in the InfoCarrier singleton and echoed on the CurrentCharPanel given to the
 * constructor. Most handlers change state by queuing SetStateEvent, RaceChoiceEvent,
 * ClassChoiceEvent or RemovePrepEvent. SetQuestEvent and SetDungeonEvent are also listed by
 * MapHandler, so this handler only adds the setup side of those events. GoPlayEvent takes the
 * gold, copies kingdom data into InfoCarrier for the gameplay scene and queues the scene switch.
 */
using UnityEngine;
using System.Collections.Generic;

public class PreparationHandler : GameEventHandler
{

    /// <summary>
    /// The panel passed to the constructor; its race, class and dungeon texts are written directly
    /// here.
    /// </summary>
    CurrentCharPanel charPanel;

    public PreparationHandler(CurrentCharPanel _charPanel)
        : base(1)
    {
        typeList.Add(typeof(SetDungeonEvent));
        typeList.Add(typeof(SetQuestEvent));
        typeList.Add(typeof(ClassChoiceEvent));
        typeList.Add(typeof(RaceChoiceEvent));
        typeList.Add(typeof(AddPrepEvent));
        typeList.Add(typeof(RemovePrepEvent));
        typeList.Add(typeof(GoPlayEvent));
        typeList.Add(typeof(SetAutoAdvanceEvent));
        typeList.Add(typeof(ClearSetupEvent));
        typeList.Add(typeof(CheckRaceClassRestrictionEvent));
        typeList.Add(typeof(RandomRunEvent));

        charPanel = _charPanel;
    }

    /// <summary>
    /// Each race pick returns to the RaceClassChoice state. With AutoAdvance on and a class already
    /// held, Preparation is queued as well, so picking the second of the pair moves on.
    /// ClassChoiceEvent mirrors this.
    /// </summary>
    public virtual void ProcessGameEvent(RaceChoiceEvent _event)
    {
        charPanel.raceText.Text = _event.raceName;
        InfoCarrier.GetInfoCarrier().RaceChoice = _event.raceChoice;
        InfoCarrier.GetInfoCarrier().RaceName = _event.raceName;
        EventManager.AddEvent(new SetStateEvent(KingdomState.RaceClassChoice));
        if (KingdomManager.kingdom.AutoAdvance && InfoCarrier.GetInfoCarrier().ClassChoice != null)
        {
            EventManager.AddEvent(new SetStateEvent(KingdomState.Preparation));
        }
    }

    public virtual void ProcessGameEvent(ClassChoiceEvent _event)
    {
        charPanel.classText.Text = _event.className;
        InfoCarrier.GetInfoCarrier().ClassChoice = _event.classChoice;
        InfoCarrier.GetInfoCarrier().ClassName = _event.className;
        EventManager.AddEvent(new SetStateEvent(KingdomState.RaceClassChoice));
        if (KingdomManager.kingdom.AutoAdvance && InfoCarrier.GetInfoCarrier().RaceChoice != null)
        {
            EventManager.AddEvent(new SetStateEvent(KingdomState.Preparation));
        }
    }

    /// <summary>
    /// A null quest changes nothing. An empty raceList or classList puts no limit on that choice.
    /// </summary>
    public virtual void ProcessGameEvent(SetQuestEvent _event)
    {
        if (_event.quest != null)
        {
            if (_event.quest.raceList.Count > 0)
            {
                // A race outside the quest's list is reset to the unknown text. A single allowed
                // race is then queued after that reset, so it becomes the pick.
                if (!_event.quest.raceList.Contains(InfoCarrier.GetInfoCarrier().RaceChoice))
                {
                    EventManager.AddEvent(new RaceChoiceEvent(null, TextManager.getTextManager().GetText("Setup_Choose_Unknown_Text")));
                }
                if (_event.quest.raceList.Count == 1)
                {
                    PlayerRace race = (PlayerRace)InstanceBuilder.Build(_event.quest.raceList[0]);
                    EventManager.AddEvent(new RaceChoiceEvent(_event.quest.raceList[0], race.Name));
                }
                // A restricted class is cleared with an empty name whenever the quest limits
                // races. The class block below does the same for a restricted race.
                if (KingdomManager.kingdom.RestrictedRaceClassList.Contains(InfoCarrier.GetInfoCarrier().ClassChoice))
                {
                    EventManager.AddEvent(new ClassChoiceEvent(null, ""));
                }
            }
            if (_event.quest.classList.Count > 0)
            {
                // Allowed classes come from GetViableClasses for the first dungeon
                // GetViableDungeons returns for the quest.
                if (!KingdomManager.questManager.GetViableClasses(_event.quest, KingdomManager.questManager.GetViableDungeons(_event.quest)[0]).Contains(InfoCarrier.GetInfoCarrier().ClassChoice))
                {
                    EventManager.AddEvent(new ClassChoiceEvent(null, TextManager.getTextManager().GetText("Setup_Choose_Unknown_Text")));
                }
                if (_event.quest.classList.Count == 1)
                {
                    PlayerClass _class = (PlayerClass)InstanceBuilder.Build(_event.quest.classList[0]);
                    EventManager.AddEvent(new ClassChoiceEvent(_event.quest.classList[0], _class.Name));
                }
                if (KingdomManager.kingdom.RestrictedRaceClassList.Contains(InfoCarrier.GetInfoCarrier().RaceChoice))
                {
                    EventManager.AddEvent(new RaceChoiceEvent(null, ""));
                }
            }
            foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
            {
                if (building.CurrentPrep != null && building.GetType() != typeof(PotionBuilding))
                {
                    // prepListBan switches the meaning of prepList. Example: with ban true and
                    // list {X}, only X is removed; with ban false and list {X}, every prep except
                    // X is removed. The potion building is left out of both cases.
                    if (_event.quest.prepList.Contains(building.CurrentPrep.GetType()) && _event.quest.prepListBan)
                    {
                        EventManager.AddEvent(new RemovePrepEvent(building.CurrentPrep));
                    }
                    if (!_event.quest.prepList.Contains(building.CurrentPrep.GetType()) && !_event.quest.prepListBan)
                    {
                        EventManager.AddEvent(new RemovePrepEvent(building.CurrentPrep));
                    }
                }
                // The potion building keeps its slot and only has its potions reset.
                if (building.GetType() == typeof(PotionBuilding))
                {
                    ((PotionSlot)building.CurrentPrep).ResetPotions();
                }
            }
        }
    }

    public virtual void ProcessGameEvent(SetDungeonEvent _event)
    {
        charPanel.dungeonText.Text = _event.dungeonName;
        // Centres the dungeon name in the panel, then moves it 0.8 to the left. With a panel width
        // of 10 and a text width of 3, x = 5 - 1.5 - 0.8 = 2.7.
        charPanel.dungeonText.transform.localPosition = new Vector3((charPanel.Width / 2f) - (charPanel.dungeonText.Width / 2f) - 0.8f, charPanel.dungeonText.transform.localPosition.y, -1);
        // Any dungeon choice returns the setup to the RaceClassChoice state.
        EventManager.AddEvent(new SetStateEvent(KingdomState.RaceClassChoice));
    }

    public virtual void ProcessGameEvent(AddPrepEvent _event)
    {
        _event.building.CurrentPrep = _event.slot;
        // Re-queues the current state so it is applied again with the new prep in place.
        EventManager.AddEvent(new SetStateEvent(KingdomManager.kingdom.CurrentState));
        KingdomManager.interfaceManager.RefreshPanels();
    }

    public virtual void ProcessGameEvent(RemovePrepEvent _event)
    {
        // The slot is matched by reference and cleared from every building that holds it.
        foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
        {
            if (building.CurrentPrep == _event.slot)
            {
                building.CurrentPrep = null;
            }
        }
        Debug.Log("PREP HANDLER");
        EventManager.AddEvent(new HideMouseOverButtonEvent());
        EventManager.AddEvent(new SetStateEvent(KingdomManager.kingdom.CurrentState));
        KingdomManager.interfaceManager.RefreshPanels();
    }

    public virtual void ProcessGameEvent(GoPlayEvent _event)
    {
        KingdomObject king = KingdomManager.kingdom;
        // Example: a cost of 120 with 100 gold shows a shortfall of 20 and returns before anything
        // is charged or saved.
        if (king.PreparationCost > king.Gold)
        {
            EventManager.AddEvent(new UIShowMessageEvent(string.Format(TextManager.getTextManager().GetText("Kingdom_prepoverload"), (king.PreparationCost - king.Gold).ToString())));
            return;
        }
        EventManager.AddEvent(new AddKingdomGoldEvent(-king.PreparationCost));
        EventManager.AddEventAtEndOfQueue(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().ProfileName));
        // The gold event already holds the negative cost, so zeroing PreparationCost afterwards
        // doesn't change the charge.
        king.PreparationCost = 0;
        LoadingPanel.CreateNew();
        // Cleared first, then filled with every building's current prep, so only this launch's
        // preps are carried into the run.
        InfoCarrier.GetInfoCarrier().Preparations.Clear();
        foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
        {
            if (building.CurrentPrep != null)
            {
                InfoCarrier.GetInfoCarrier().Preparations.Add(building.CurrentPrep);
            }
        }
        InfoCarrier.GetInfoCarrier().EnemyTypes.Clear();
        InfoCarrier.GetInfoCarrier().BossTypes.Clear();
        // Enemy and boss types from all buildings are gathered into single lists.
        foreach (BuildingBase building in king.Buildings)
        {
            InfoCarrier.GetInfoCarrier().EnemyTypes.AddRange(building.EnemyTypes);
            InfoCarrier.GetInfoCarrier().BossTypes.AddRange(building.BossTypes);
        }
        InfoCarrier.GetInfoCarrier().GodTypes.Clear();
        InfoCarrier.GetInfoCarrier().GodTypes.AddRange(KingdomManager.kingdom.Gods);
        InfoCarrier.GetInfoCarrier().PotionItemTypes.Clear();
        InfoCarrier.GetInfoCarrier().ShopItemTypes.Clear();
        // Each building adds its shop pool before the kingdom's own shop items are added, and
        // vetoed item types are then taken out.
        foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
        {
            building.AddShopPool();
        }
        InfoCarrier.GetInfoCarrier().ShopItemTypes.AddRange(KingdomManager.kingdom.ShopItems);
        foreach (System.Type vetoItem in KingdomManager.kingdom.VetoItems)
        {
            if (InfoCarrier.GetInfoCarrier().ShopItemTypes.Contains(vetoItem))
            {
                InfoCarrier.GetInfoCarrier().ShopItemTypes.Remove(vetoItem);
            }
        }
        // Secrets are on only when FindTinkerQuest is among the completed quests.
        InfoCarrier.GetInfoCarrier().SecretsEnabled = false;
        if (KingdomManager.questManager.CompleteQuests.Contains(typeof(FindTinkerQuest)))
        {
            InfoCarrier.GetInfoCarrier().SecretsEnabled = true;
        }
        InfoCarrier.GetInfoCarrier().MonsterTrophyValues = KingdomManager.kingdom.MonsterTrophyValues;

        // Every dungeon counts as a value dungeon except SimpleDungeon01 once
        // StimulateEconomyMultiQuest is complete.
        InfoCarrier.GetInfoCarrier().IsValueDungeon = true;
        if (InfoCarrier.GetInfoCarrier().Dungeon == typeof(SimpleDungeon01))
        {
            bool add = true;
            foreach (System.Type type in KingdomManager.questManager.CompleteQuests)
            {
                if (type == typeof(StimulateEconomyMultiQuest))
                {
                    add = false;
                }
            }
            if (!add)
            {
                InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
            }
        }
        // Only the chosen dungeon's past runs are read. Each run adds its class if not already
        // listed, and badge flags are OR-ed together. Example: runs with Badges 1 and 4 give
        // VictoryAccolades 5.
        foreach (DungeonBuildingBase _dungeon in king.Dungeons)
        {
            if (_dungeon.DungeonType == InfoCarrier.GetInfoCarrier().Dungeon)
            {
                AccoladesEnum badges = AccoladesEnum.None;
                foreach (DungeonRunSaveData _data in _dungeon.DungeonRuns)
                {
                    if (!InfoCarrier.GetInfoCarrier().VictoryClasses.Contains(_data.Class.Type)) 
                    {
                        InfoCarrier.GetInfoCarrier().VictoryClasses.Add(_data.Class.Type);
                    }
                    badges = (AccoladesEnum)((int)badges | _data.Badges);
                }
                InfoCarrier.GetInfoCarrier().VictoryAccolades = badges;
                break;
            }
        }
        InfoCarrier.GetInfoCarrier().AvailableAccolades = king.AvailableAccolades;
        // The scene switch goes through AddEventAtEndOfQueue, as the save does above.
        EventManager.AddEventAtEndOfQueue(new SwitchSceneEvent("GameplayScene"));
        InfoCarrier.GetInfoCarrier().QuestData = KingdomManager.questManager.CurrentQuests;
    }

    public virtual void ProcessGameEvent(SetAutoAdvanceEvent _event)
    {
        KingdomManager.kingdom.AutoAdvance = _event.auto;
        // With save set, the choice is also written to SaveData. Without it, only the kingdom flag
        // changes.
        if (_event.save)
        {
            InfoCarrier.GetInfoCarrier().SaveData.autoAdvance = _event.auto;
        }
    }

    /// <summary>
    /// Resets every setup choice to null, or to the unknown text for names. It clears the class,
    /// race, dungeon and quest toggle groups, then redraws the panel.
    /// </summary>
    public virtual void ProcessGameEvent(ClearSetupEvent _event)
    {
        InfoCarrier infoCarrier = InfoCarrier.GetInfoCarrier();
        infoCarrier.ClassChoice = null;
        infoCarrier.RaceChoice = null;
        infoCarrier.Dungeon = null;
        infoCarrier.ActiveQuest = null;
        infoCarrier.ClassName = TextManager.getTextManager().GetText("Setup_Choose_Unknown_Text");
        infoCarrier.RaceName = TextManager.getTextManager().GetText("Setup_Choose_Unknown_Text");
        infoCarrier.DungeonName = TextManager.getTextManager().GetText("Setup_Choose_Unknown_Text");
        KingdomManager.kingdom.ClassGroup.ToggleAllOff();
        KingdomManager.kingdom.RaceGroup.ToggleAllOff();
        KingdomManager.kingdom.DungeonGroup.ToggleAllOff();
        KingdomManager.kingdom.QuestGroup.ToggleAllOff();
        charPanel.RefreshPanel();
    }

    public virtual void ProcessGameEvent(CheckRaceClassRestrictionEvent _event)
    {
        // Each restricted type is checked against both the current race and the current class, and
        // a match is reset to the unknown text.
        foreach (System.Type _type in KingdomManager.kingdom.RestrictedRaceClassList)
        {
            if (InfoCarrier.GetInfoCarrier().RaceChoice == _type)
            {
                EventManager.AddEvent(new RaceChoiceEvent(null, TextManager.getTextManager().GetText("Setup_Choose_Unknown_Text")));
            }
            if (InfoCarrier.GetInfoCarrier().ClassChoice == _type)
            {
                EventManager.AddEvent(new ClassChoiceEvent(null, TextManager.getTextManager().GetText("Setup_Choose_Unknown_Text")));
            }
        }
    }

    public virtual void ProcessGameEvent(RandomRunEvent _event)
    {
        // Unity's integer Random.Range leaves out the upper bound. Example: with 3 dungeons the
        // index is 0, 1 or 2.
        int dungIndex = Random.Range(0, KingdomManager.kingdom.Dungeons.Count);
        EventManager.AddEvent(new SetDungeonEvent(KingdomManager.kingdom.Dungeons[dungIndex].Dungeon, KingdomManager.kingdom.Dungeons[dungIndex].Name, false));
        List<System.Type> races = new List<System.Type>();
        List<System.Type> classes = new List<System.Type>();
        // Races and classes are pooled from all buildings without removing duplicates, so a type
        // that two buildings offer is twice as likely to be picked.
        foreach (BuildingBase building in KingdomManager.kingdom.Buildings) {
            races.AddRange(building.RaceTypes);
            classes.AddRange(building.ClassTypes);
        }
        int race = Random.Range(0, races.Count);
        int _class = Random.Range(0, classes.Count);
        // Instances are built only to read their display names for the choice events.
        PlayerRace raceObject = (PlayerRace)InstanceBuilder.Build(races[race]);
        PlayerClass classObject = (PlayerClass)InstanceBuilder.Build(classes[_class]);
        EventManager.AddEvent(new RaceChoiceEvent(raceObject.GetType(), raceObject.Name));
        EventManager.AddEvent(new ClassChoiceEvent(classObject.GetType(), classObject.Name));
        // Preparation is queued after the dungeon, race and class events.
        EventManager.AddEvent(new SetStateEvent(KingdomState.Preparation));
    }
}
