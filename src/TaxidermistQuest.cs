/*
 * Defines an item quest on TutorialDungeon04, run by ItemQuestHandler with GoatHead as its item.
 * Its events spawn the taxidermist and the level-0 wizard tower, church and thief den. They then
 * swap the TutorialDungeon04 building for the three starting dungeon buildings. Finally they add
 * CityExpansionQuest, the three start-dungeon quests, UnlockRacesQuestIntro, BazaarQuest and
 * Trophy02Quest. DoCompletionToast shows a five-panel quest toast.
 */
using System.Collections.Generic;

public class TaxidermistQuest : ItemQuestBase
{
    public TaxidermistQuest()
    {
        this.questHandlerType = typeof(ItemQuestHandler);

        this.dungeonType = typeof(TutorialDungeon04);
        this.item = typeof(GoatHead);
        this.hidden = false;
        this.active = true;

        // Level-0 buildings are spawned here, while WizardsTowerQuest1 and ThiefDenQuest1 list
        // only levels 1 to 3 of those buildings.
        this.AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] {typeof(Taxidermist)});
        this.AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(WizardsTower_lvl0)});
        this.AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(Church_lvl0)});
        this.AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(ThiefDen_lvl0)});

        // Demolishes the tutorial dungeon building, then spawns the three starting dungeon
        // buildings that CityExpansionQuest later lists in its demolish events.
        this.AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), new object[] { typeof(TutorialDungeon04_Building) });
        this.AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(StartingDungeon01_Building) });
        this.AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(StartingDungeon02_Building) });
        this.AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(StartingDungeon03_Building) });

        this.AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(CityExpansionQuest) });
        this.AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(StartDungeonQuest01) });
        this.AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(StartDungeonQuest02) });
        this.AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(StartDungeonQuest03) });
        // TaxidermistQuestAlt adds UnlockRacesQuest here instead; otherwise the two completion
        // lists match entry for entry.
        this.AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(UnlockRacesQuestIntro) });

        this.AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(BazaarQuest) });
        this.AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(Trophy02Quest) });


        this.name = TextManager.getTextManager().GetText("Quest_Taxidermist_Name");
        this.description = TextManager.getTextManager().GetText("Quest_Taxidermist_Description");
        this.buildingPos = new UnityEngine.Vector2(11.5f, 9.5f);
    }

    /// <summary>
    /// Five text panels in key order, wrapped with this quest in a ToastQuestPanel;
    /// TaxidermistQuestAlt posts exactly the same keys.
    /// </summary>
    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> toastInfo = new List<ToastInfoPanelBase>();
        toastInfo.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Taxidermist_Complete01")));
        toastInfo.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Taxidermist_Complete02")));
        toastInfo.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Taxidermist_Complete03")));
        toastInfo.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Taxidermist_Complete04")));
        toastInfo.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Taxidermist_Complete05")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, toastInfo)));
    }
}
