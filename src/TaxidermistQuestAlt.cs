/*
 * Defines a variant of TaxidermistQuest that keeps GoatHead as its item. Instead of a dungeonType
 * of TutorialDungeon04, it uses a dungeonGoal over the three starting dungeons. Its completion
 * list and five-panel toast match TaxidermistQuest, except that UnlockRacesQuest is added in place
 * of UnlockRacesQuestIntro.
 */
using System.Collections.Generic;

public class TaxidermistQuestAlt : ItemQuestBase
{
    public TaxidermistQuestAlt()
    {
        // Same handler and item as TaxidermistQuest; only the dungeon setup below differs.
        this.questHandlerType = typeof(ItemQuestHandler);

        // Each starting dungeon gets a count of 1. anyOneDungeon is not assigned in this
        // constructor, so it keeps its prior value.
        this.dungeonGoal.Add(typeof(StartingDungeon01), 1); 
        this.dungeonGoal.Add(typeof(StartingDungeon02), 1); 
        this.dungeonGoal.Add(typeof(StartingDungeon03), 1); 
        this.item = typeof(GoatHead);
        this.hidden = false;
        this.active = true;

        this.AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(Taxidermist) });
        this.AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(WizardsTower_lvl0) });
        this.AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(Church_lvl0) });
        this.AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(ThiefDen_lvl0) });

        // Same demolish and spawn entries as TaxidermistQuest: the TutorialDungeon04 building is
        // demolished and the three starting dungeon buildings are spawned.
        this.AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), new object[] { typeof(TutorialDungeon04_Building) });
        this.AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(StartingDungeon01_Building) });
        this.AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(StartingDungeon02_Building) });
        this.AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(StartingDungeon03_Building) });
        this.AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(CityExpansionQuest) });
        this.AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(StartDungeonQuest01) });
        this.AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(StartDungeonQuest02) });
        this.AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(StartDungeonQuest03) });

        // The one difference in the completion list: UnlockRacesQuest, where TaxidermistQuest adds
        // UnlockRacesQuestIntro.
        this.AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(UnlockRacesQuest) });
        this.AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(BazaarQuest) });
        this.AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(Trophy02Quest) });

        this.name = TextManager.getTextManager().GetText("Quest_Taxidermist_Name");
        this.description = TextManager.getTextManager().GetText("Quest_Taxidermist_Description");
        // Same building position as TaxidermistQuest.
        this.buildingPos = new UnityEngine.Vector2(11.5f, 9.5f);
    }

    /// <summary>
    /// Posts the same five Taxidermist text keys as TaxidermistQuest, so the two variants show an
    /// identical toast.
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
