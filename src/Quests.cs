/*
 * Declares the game's quests as constructor-only subclasses of three quest bases. Each constructor
 * runs its base constructor first and then overwrites inherited fields such as visibility, goal
 * dungeon, class requirements, reward and map position; most also read their name and description
 * from TextManager by key. What happens on completion is stored as data: AddCompletionEvent
 * records an event type together with an argument array, and many of those arguments are other
 * quest or building types. Quests therefore unlock one another in chains, for example WitchQuest01
 * to WitchQuest02 to WitchQuest03. A few quests also override DoCompletionToast to post their own
 * UIToastAddEvent through EventManager.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shared base for the accolade quests below. Its constructor sets the handler type they all
/// inherit, plus placeholder name and description text that each accolade subclass here replaces
/// with localized text after base() returns.
/// </summary>
public class AccoladeQuestBase : QuestBase
{
    public AccoladeQuestBase() : base()
    {
        // Stored as a Type, not an instance, so no handler object is created by this constructor.
        questHandlerType = typeof(AccoladeQuestHandler);
        name = "TEST QUEST";
        description = "THIS IS A TEST OF THE TEST DESCRIPTION FUNCTION! HOPE YOU LIKE THE TEXT";
    }
}

public class BerserkerCampQuest01 : VictoryQuestBase
{
    public BerserkerCampQuest01() : base()
    {
        // Pairs the goal dungeon type with the value 1. With anyOneDungeon false, this single
        // entry is the whole goal this constructor adds.
        dungeonGoal.Add(typeof(BerserkerCampDungeon), 1);

        active = true;
        hidden = false;
        anyOneDungeon = false;

        // minClassCount is 4 even though this constructor adds nothing to classList, so any class
        // entries would have to come from the base constructor.
        minClassCount = 4;

        // The reward item is constructed together with the quest object, not when the quest is
        // completed.
        rewardItem = new FireHeartItem();

        name = TextManager.getTextManager().GetText("Quest_BerserkerCamp01_Name");
        description = TextManager.getTextManager().GetText("Quest_BerserkerCamp01_Description");
        buildingPos = new Vector2(17.75f, 14.5f);

    }

}

public class MinotaurQuest01 : VictoryQuestBase
{
    public MinotaurQuest01() : base()
    {
        dungeonGoal.Add(typeof(MinotaurDungeon), 1);

        active = true;
        hidden = true;
        anyOneDungeon = false;

        // Four classes are listed, and minClassCount below is also 4, the same as the number of
        // entries added here.
        classList.Add(typeof(ClassFighter));
        classList.Add(typeof(ClassThief));
        classList.Add(typeof(ClassPriest));
        classList.Add(typeof(ClassWizard));

        minClassCount = 4;

        name = TextManager.getTextManager().GetText("Quest_Minotaur01_Name");
        description = TextManager.getTextManager().GetText("Quest_Minotaur01_Description");
    }
}

public class PuristDenQuest : AccoladeQuestBase
{
    public PuristDenQuest() : base()
    {
        active = true;
        hidden = false;

        // prepListBan is set explicitly only here and in GoatTowerQuest01; the other quests keep
        // whatever the base constructor assigns.
        prepListBan = false;

        // Accolade quests name an accolade type and one dungeon type instead of filling
        // dungeonGoal, as the victory quests do.
        accolade = typeof(PuristAccolade);
        dungeonType = typeof(HalflingDungeon);

        rewardItem = new HeroHelmetItem();

        name = TextManager.getTextManager().GetText("Quest_PuristDen_Name");
        description = TextManager.getTextManager().GetText("Quest_PuristDen_Description");
        buildingPos = new Vector2(13f, 11.5f);
    }
}

public class SpawnCaveQuest01 : VictoryQuestBase
{
    public SpawnCaveQuest01() : base()
    {
        dungeonGoal.Add(typeof(SpawnCaveDungeon), 1);

        active = true;
        hidden = false;
        anyOneDungeon = false;
        minClassCount = 4;

        rewardItem = new BattleMageItem();

        name = TextManager.getTextManager().GetText("Quest_SpawnCave01_Name");
        description = TextManager.getTextManager().GetText("Quest_SpawnCave01_Description");

        buildingPos = new Vector2(1.3f, 5.5f);
    }
}

public class SteelHallQuest02 : VictoryQuestBase
{
    public SteelHallQuest02() : base()
    {
        dungeonGoal.Add(typeof(SteelHallDungeon), 1);

        active = true;
        hidden = true;
        anyOneDungeon = false;
        minClassCount = 4;

        // The one-element argument array carries the building type to spawn. The event type and
        // the array are registered together as a completion event, not run here.
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[1] { typeof(ViciousSteelHallDungeon_Building) });

        name = TextManager.getTextManager().GetText("Quest_SteelHall01_Name");
        description = TextManager.getTextManager().GetText("Quest_SteelHall01_Description");
    }
}

public class VampireCryptQuest02 : VictoryQuestBase
{
    public VampireCryptQuest02() : base()
    {
        dungeonGoal.Add(typeof(VampireCryptDungeon), 1);

        active = true;
        hidden = true;
        anyOneDungeon = false;

        minClassCount = 4;

        name = TextManager.getTextManager().GetText("Quest_SteelHall01_Name");
        description = TextManager.getTextManager().GetText("Quest_SteelHall01_Description");


    }

}

public class WitchQuest01 : AccoladeQuestBase
{
    public WitchQuest01() : base()
    {
        active = true;
        hidden = false;

        accolade = typeof(NoConversionAccolade);
        dungeonType = typeof(PriestGatewayDungeon);

        rewardItem = new AntidotePotionItem();

        // First link of the Witch chain: completing this adds WitchQuest02, which adds
        // WitchQuest03, which in turn adds WitchHutQuest2.
        AddCompletionEvent(typeof(QuestAddEvent), new object[1] { typeof(WitchQuest02) });

        name = TextManager.getTextManager().GetText("Quest_Witch01_Name");
        description = TextManager.getTextManager().GetText("Quest_Witch01_Description");

        buildingPos = new Vector2(16f, 9f);
    }
}

public class WitchQuest02 : AccoladeQuestBase
{
    public WitchQuest02() : base()
    {
        active = true;
        hidden = false;

        accolade = typeof(WarmongerAccolade);
        dungeonType = typeof(WarriorGatewayDungeon);

        rewardItem = new ManaFortitudePotionItem();

        AddCompletionEvent(typeof(QuestAddEvent), new object[1] { typeof(WitchQuest03) });

        name = TextManager.getTextManager().GetText("Quest_Witch02_Name");
        description = TextManager.getTextManager().GetText("Quest_Witch02_Description");

        buildingPos = new Vector2(5.7f, 8f);
    }
}

public class WitchQuest03 : AccoladeQuestBase
{
    public WitchQuest03() : base()
    {
        active = true;
        hidden = false;

        accolade = typeof(CheekyAccolade);
        dungeonType = typeof(WizardGatewayDungeon);

        // The chain continues to WitchHutQuest2 rather than to WitchQuest04.
        AddCompletionEvent(typeof(QuestAddEvent), new object[1] { typeof(WitchHutQuest2) });

        name = TextManager.getTextManager().GetText("Quest_Witch03_Name");
        description = TextManager.getTextManager().GetText("Quest_Witch03_Description");

        buildingPos = new Vector2(10.5f, 12.5f);
    }

    /// <summary>
    /// Builds a toast with a single text panel and posts it through EventManager. The base version
    /// is not called, so this replaces the inherited completion toast.
    /// </summary>
    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> infoList = new List<ToastInfoPanelBase>();
        infoList.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Witch03_Complete")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, infoList)));
    }
}

public class WitchQuest04 : AccoladeQuestBase
{
    public WitchQuest04() : base()
    {
        active = true;
        hidden = false;

        accolade = typeof(MaxLevelAccolade);
        dungeonType = typeof(RockGardenDungeon);

        rewardItem = new StrengthPotionItem();

        // Completion adds the hidden gate quest WitchQuest05_Intro. Among the quests declared
        // here, WitchQuest05 is added only by that gate.
        AddCompletionEvent(typeof(QuestAddEvent), new object[1] { typeof(WitchQuest05_Intro) });

        name = TextManager.getTextManager().GetText("Quest_Witch04_Name");
        description = TextManager.getTextManager().GetText("Quest_Witch04_Description");

        buildingPos = new Vector2(8.7f, 12.5f);
    }
}

public class WitchQuest05 : AccoladeQuestBase
{
    public WitchQuest05() : base()
    {
        active = true;
        hidden = false;

        // Only ClassSorcerer is listed, and minClassCount is not set, so it keeps the base value.
        classList.Add(typeof(ClassSorcerer));

        accolade = typeof(WarmongerAccolade);
        dungeonType = typeof(BerserkerCampDungeon);

        rewardItem = new DamageToManaPotionItem();

        AddCompletionEvent(typeof(QuestAddEvent), new object[1] { typeof(WitchQuest06) });

        name = TextManager.getTextManager().GetText("Quest_Witch05_Name");
        description = TextManager.getTextManager().GetText("Quest_Witch05_Description");

        buildingPos = new Vector2(15.6f, 13f);
    }
}

/// <summary>
/// Hidden gate between WitchQuest04 and WitchQuest05. It sets no name, description or dungeon,
/// lists CultQuest01 in requiredQuests, and on completion adds WitchQuest05.
/// </summary>
public class WitchQuest05_Intro : MultiQuestBase
{
    public WitchQuest05_Intro() : base()
    {
        requiredQuests.Add(typeof(CultQuest01));

        active = true;
        hidden = true;

        AddCompletionEvent(typeof(QuestAddEvent), new object[1] { typeof(WitchQuest05) });
    }
}

public class WitchQuest06 : AccoladeQuestBase
{
    public WitchQuest06() : base()
    {
        active = true;
        hidden = false;

        // Sets the last Witch step shown here. It registers no completion events, so the chain of
        // WitchQuest04 to WitchQuest05_Intro to WitchQuest05 ends with this quest.
        classList.Add(typeof(ClassPriest));

        accolade = typeof(PotionAccolade);
        dungeonType = typeof(SpawnCaveDungeon);

        name = TextManager.getTextManager().GetText("Quest_Witch06_Name");
        description = TextManager.getTextManager().GetText("Quest_Witch06_Description");

        buildingPos = new Vector2(3.3f, 5.5f);
    }

    /// <summary>
    /// Same pattern as WitchQuest03: one localized text panel wrapped in a ToastQuestPanel for this
    /// quest and posted as a UIToastAddEvent.
    /// </summary>
    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> infoList = new List<ToastInfoPanelBase>();
        infoList.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Witch06_Complete")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, infoList)));
    }
}

public class BridgeTrollQuest01 : VictoryQuestBase
{
    public BridgeTrollQuest01() : base()
    {
        buildingPos = new Vector2(3.5f, 11.2f);
        dungeonGoal.Add(typeof(BridgeTrollDungeon), 1);

        active = true;
        hidden = false;
        anyOneDungeon = false;

        // Each building spawned here matches a quest added below. MinotaurDungeon_Building goes
        // with LabyrinthQuest01, whose goal is MinotaurDungeon, and SpawnCaveDungeon_Building goes
        // with SpawnCaveQuest01, whose goal is SpawnCaveDungeon.
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[1] { typeof(MinotaurDungeon_Building) });
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[1] { typeof(SpawnCaveDungeon_Building) });

        AddCompletionEvent(typeof(QuestAddEvent), new object[1] { typeof(LabyrinthQuest01) });
        AddCompletionEvent(typeof(QuestAddEvent), new object[1] { typeof(SpawnCaveQuest01) });

        name = TextManager.getTextManager().GetText("Quest_BridgeTroll01_Name");
        description = TextManager.getTextManager().GetText("Quest_BridgeTroll01_Description");
    }
}

public class CultQuest01 : VictoryQuestBase
{
    public CultQuest01() : base()
    {
        buildingPos = new Vector2(17.5f, 8f);
        dungeonGoal.Add(typeof(CultDungeon), 1);

        active = true;
        hidden = false;
        anyOneDungeon = false;

        // Registers two building spawns and three quest adds: both SteelHall quests and
        // BerserkerCampQuest01. CultQuest01 is also the quest that WitchQuest05_Intro lists as
        // required.
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[1] { typeof(SteelHallDungeon_Building) });
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[1] { typeof(BerserkerDungeon_Building) });

        AddCompletionEvent(typeof(QuestAddEvent), new object[1] { typeof(SteelHallQuest01) });
        AddCompletionEvent(typeof(QuestAddEvent), new object[1] { typeof(SteelHallQuest02) });
        AddCompletionEvent(typeof(QuestAddEvent), new object[1] { typeof(BerserkerCampQuest01) });

        name = TextManager.getTextManager().GetText("Quest_Cult01_Name");
        description = TextManager.getTextManager().GetText("Quest_Cult01_Description");
    }
}

public class DeepSwampQuest01_old : VictoryQuestBase
{
    public DeepSwampQuest01_old() : base()
    {
        dungeonGoal.Add(typeof(DeepSwampDungeon), 1);

        active = true;
        hidden = false;
        anyOneDungeon = false;

        // A numeric reward, unlike the quests that construct a reward item object.
        reward = 750;

        // Registers the same NagaCityDungeon_Building spawn that IckSwampQuest01 does.
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[1] { typeof(NagaCityDungeon_Building) });

        name = TextManager.getTextManager().GetText("Quest_DeepSwampDungeon01_Name");
        description = TextManager.getTextManager().GetText("Quest_DeepSwampDungeon01_Description");
    }
}

public class DruidQuest01 : VictoryQuestBase
{
    public DruidQuest01() : base()
    {
        dungeonGoal.Add(typeof(DruidDungeon), 1);

        active = true;
        hidden = false;
        anyOneDungeon = false;

        // Registers the same MinotaurDungeon_Building spawn and LabyrinthQuest01 add as
        // BridgeTrollQuest01, so two different quests carry these events.
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[1] { typeof(MinotaurDungeon_Building) });

        AddCompletionEvent(typeof(QuestAddEvent), new object[1] { typeof(LabyrinthQuest01) });

        name = TextManager.getTextManager().GetText("Quest_Druid01_Name");
        description = TextManager.getTextManager().GetText("Quest_Druid01_Description");
    }
}

public class GoatTowerQuest01 : VictoryQuestBase
{
    public GoatTowerQuest01() : base()
    {
        buildingPos = new Vector2(16.2f, 16f);

        prepListBan = false;

        dungeonGoal.Add(typeof(TowerDungeon01), 1);

        active = true;
        hidden = false;
        anyOneDungeon = false;

        // 1 is the lowest minClassCount set in this file; the other quests use 2, 3 or 4 or leave
        // the base value.
        minClassCount = 1;

        // The spawned vicious tower building and the GoatTowerQuest02 added below belong together:
        // GoatTowerQuest02's goal is ViciousTowerDungeon01.
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[1] { typeof(ViciousTowerDungeon_Building) });

        AddCompletionEvent(typeof(QuestAddEvent), new object[1] { typeof(GoatTowerQuest02) });
        // The 150 travels boxed as an int inside the object array; the event type gets it only
        // through this array.
        AddCompletionEvent(typeof(SetEntireEconomyEvent), new object[1] { 150 });
        // An event that takes no arguments still receives an empty array rather than null.
        AddCompletionEvent(typeof(SetupMultiplierDungeon), new object[0] { });

        name = TextManager.getTextManager().GetText("Quest_GoatTowerQuest01_Name");
        description = TextManager.getTextManager().GetText("Quest_GoatTowerQuest01_Description");
        buildingPos = new Vector2(13.7f, 14.5f);
    }

    /// <summary>
    /// Four text panels are added in order, from Completion through Completion04, and the
    /// ToastQuestPanel receives the list in that order.
    /// </summary>
    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> infoList = new List<ToastInfoPanelBase>();
        infoList.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_GoatTowerQuest01_Completion")));
        infoList.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_GoatTowerQuest01_Completion02")));
        infoList.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_GoatTowerQuest01_Completion03")));
        infoList.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_GoatTowerQuest01_Completion04")));

        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, infoList)));
    }
}

public class GoatTowerQuest02 : VictoryQuestBase
{
    public GoatTowerQuest02() : base()
    {
        buildingPos = new Vector2(16.2f, 16f);

        // The goal is the vicious tower dungeon. This quest is added, and its building spawned, by
        // the completion events of GoatTowerQuest01.
        dungeonGoal.Add(typeof(ViciousTowerDungeon01), 1);

        active = true;
        hidden = false;
        anyOneDungeon = false;

        reward = 9999;

        name = TextManager.getTextManager().GetText("Quest_GoatTowerQuest02_Name");
        description = TextManager.getTextManager().GetText("Quest_GoatTowerQuest02_Description");
        buildingPos = new Vector2(13.7f, 14.5f);
    }
}

public class HalflingDungeonQuest01 : VictoryQuestBase
{
    public HalflingDungeonQuest01() : base()
    {
        dungeonGoal.Add(typeof(HalflingDungeon), 1);

        active = true;
        hidden = true;
        anyOneDungeon = false;

        // Sets no name or description; its only completion effect is adding
        // HalflingDungeonQuest_Tier1.
        AddCompletionEvent(typeof(QuestAddEvent), new object[1] { typeof(HalflingDungeonQuest_Tier1) });
    }

}

public class IckSwampQuest01 : VictoryQuestBase
{
    public IckSwampQuest01() : base()
    {
        buildingPos = new Vector2(14f, 3f);

        dungeonGoal.Add(typeof(IckSwampDungeon), 1);

        active = true;
        hidden = false;
        anyOneDungeon = false;

        // Three classes are listed, and minClassCount is 3, equal to the number of entries.
        classList.Add(typeof(ClassThief));
        classList.Add(typeof(ClassRogue));
        classList.Add(typeof(ClassAssassin));

        minClassCount = 3;

        reward = 500;

        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[1] { typeof(NagaCityDungeon_Building) });

        name = TextManager.getTextManager().GetText("Quest_IckSwamp01_Name");
        description = TextManager.getTextManager().GetText("Quest_IckSwamp01_Description");
    }
}

public class LabyrinthQuest01 : VictoryQuestBase
{
    public LabyrinthQuest01() : base()
    {
        buildingPos = new Vector2(1.5f, 12.1f);

        // Targets MinotaurDungeon, the same goal as the hidden MinotaurQuest01, but with its own
        // class list, a lower minClassCount and a numeric reward.
        dungeonGoal.Add(typeof(MinotaurDungeon), 1);

        active = true;
        hidden = false;
        anyOneDungeon = false;

        classList.Add(typeof(ClassFighter));
        classList.Add(typeof(ClassBerserker));
        classList.Add(typeof(ClassWarlord));

        minClassCount = 3;

        reward = 500;

        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[1] { typeof(DragonIsleDungeon_Building) });

        name = TextManager.getTextManager().GetText("Quest_Labyrinth01_Name");
        description = TextManager.getTextManager().GetText("Quest_Labyrinth01_Description");
    }
}

public class OasisQuest01 : VictoryQuestBase
{
    public OasisQuest01() : base()
    {
        dungeonGoal.Add(typeof(OasisDungeon), 1);

        active = true;
        hidden = true;
        anyOneDungeon = false;

        // OasisQuest01 and RockGardenQuest01 both add ShiftingDungeonQuest01 and spawn
        // ShiftingDungeon_Building. Completing both of them repeats these events, and the outcome
        // depends on how the events handle an existing quest or building.
        AddCompletionEvent(typeof(QuestAddEvent), new object[1] { typeof(ShiftingDungeonQuest01) });
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[1] { typeof(ShiftingDungeon_Building) });

        name = TextManager.getTextManager().GetText("Quest_Oasis01_Name");
        description = TextManager.getTextManager().GetText("Quest_Oasis01_Description");
    }
}

public class PriestGatewayQuest01 : VictoryQuestBase
{
    public PriestGatewayQuest01() : base()
    {
        buildingPos = new Vector2(17.5f, 12f);

        dungeonGoal.Add(typeof(PriestGatewayDungeon), 1);

        active = true;
        hidden = false;
        anyOneDungeon = false;

        classList.Add(typeof(ClassPriest));
        classList.Add(typeof(ClassMonk));
        minClassCount = 2;

        reward = 250;

        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[1] { typeof(CultDungeon_Building) });

        AddCompletionEvent(typeof(QuestAddEvent), new object[1] { typeof(CultQuest01) });
        // Completion can also register a puzzle pack. SokobanPuzzles is passed as a type, the same
        // way quest and building types are passed.
        AddCompletionEvent(typeof(AddPuzzleEvent), new object[1] { typeof(SokobanPuzzles) });

        name = TextManager.getTextManager().GetText("Quest_PriestGateway01_Name");
        description = TextManager.getTextManager().GetText("Quest_PriestGateway01_Description");
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> infoList = new List<ToastInfoPanelBase>();
        infoList.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_PriestGateway01_Complete01")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, infoList)));
    }
}

public class RevenantDungeonQuest01 : VictoryQuestBase
{
    public RevenantDungeonQuest01() : base()
    {
        buildingPos = new Vector2(8.2f, 3f);

        dungeonGoal.Add(typeof(RevenantDungeon), 1);

        active = true;
        hidden = false;
        anyOneDungeon = false;

        // Combines a quest add with a building spawn, in the same pattern as the other victory
        // quests.
        AddCompletionEvent(typeof(QuestAddEvent), new object[1] { typeof(FindNagaQuest) });
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[1] { typeof(SlimePitDungeon_Building) });

        name = TextManager.getTextManager().GetText("Quest_RevenantDungeon01_Name");
        description = TextManager.getTextManager().GetText("Quest_RevenantDungeon01_Description");
    }
}

public class RockGardenQuest01 : VictoryQuestBase
{
    public RockGardenQuest01() : base()
    {
        buildingPos = new Vector2(11.5f, 15.5f);

        dungeonGoal.Add(typeof(RockGardenDungeon), 1);

        active = true;
        hidden = false;
        anyOneDungeon = false;

        AddCompletionEvent(typeof(QuestAddEvent), new object[1] { typeof(ShiftingDungeonQuest01) });
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[1] { typeof(ShiftingDungeon_Building) });
        // Spawns a second building, DesertDragonDungeon_Building, besides the shared Shifting
        // building.
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[1] { typeof(DesertDragonDungeon_Building) });

        name = TextManager.getTextManager().GetText("Quest_RockGarden01_Name");
        description = TextManager.getTextManager().GetText("Quest_RockGarden01_Description");
    }
}

public class ShiftingDungeonQuest01 : VictoryQuestBase
{
    public ShiftingDungeonQuest01() : base()
    {
        buildingPos = new Vector2(10.2f, 16f);

        dungeonGoal.Add(typeof(ShiftingDungeon), 1);

        active = true;
        hidden = false;
        anyOneDungeon = false;

        classList.Add(typeof(ClassWizard));
        classList.Add(typeof(ClassSorcerer));
        classList.Add(typeof(ClassBloodmage));

        minClassCount = 3;

        reward = 500;

        // The only completion effect is spawning DemonLibraryDungeon_Building; no further quest is
        // added.
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[1] { typeof(DemonLibraryDungeon_Building) });

        name = TextManager.getTextManager().GetText("Quest_ShiftingDungeon01_Name");
        description = TextManager.getTextManager().GetText("Quest_ShiftingDungeon01_Description");
    }
}

public class StartDungeonQuest01 : VictoryQuestBase
{
    public StartDungeonQuest01() : base()
    {
        dungeonGoal.Add(typeof(StartingDungeon01), 1);

        active = true;
        hidden = true;
        anyOneDungeon = false;

        // The hidden starter quests remove their own dungeon's building through a demolish event
        // instead of spawning a new one.
        AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), new object[1] { typeof(StartingDungeon01_Building) });
    }
}


public class StartDungeonQuest02 : VictoryQuestBase
{
    public StartDungeonQuest02() : base()
    {
        dungeonGoal.Add(typeof(StartingDungeon02), 1);

        active = true;
        hidden = true;
        anyOneDungeon = false;

        AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), new object[1] { typeof(StartingDungeon02_Building) });
    }
}

public class StartDungeonQuest03 : VictoryQuestBase
{
    public StartDungeonQuest03() : base()
    {
        dungeonGoal.Add(typeof(StartingDungeon03), 1);

        active = true;
        hidden = true;
        anyOneDungeon = false;

        AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), new object[1] { typeof(StartingDungeon03_Building) });
    }
}
