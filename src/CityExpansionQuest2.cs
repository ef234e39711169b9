/*
 * Defines the hidden counterpart of CityExpansionQuest. Its goal lists the same three starting
 * dungeons with a count of 5 each and sets anyOneDungeon. Its completion list matches
 * CityExpansionQuest entry for entry, except that the last entry names CityExpansionQuest.
 * DoCompletionToast posts a four-panel quest toast. No buildingPos is assigned in this
 * constructor, so the field keeps the value it had before the constructor body ran.
 */
using System.Collections.Generic;

public class CityExpansionQuest2 : VictoryQuestBase
{
    public CityExpansionQuest2()
    {
        // Each starting dungeon is given a count of 5, against 1 in CityExpansionQuest.
        this.dungeonGoal.Add(typeof(StartingDungeon01), 5);
        this.dungeonGoal.Add(typeof(StartingDungeon02), 5);
        this.dungeonGoal.Add(typeof(StartingDungeon03), 5);
        this.active = true;
        // Hidden, whereas CityExpansionQuest sets hidden to false.
        this.hidden = true;
        this.anyOneDungeon = true;
        this.reward = 100;
        this.AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), new object[] { typeof(StartingDungeon01_Building) });
        this.AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), new object[] { typeof(StartingDungeon02_Building) });
        this.AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), new object[] { typeof(StartingDungeon03_Building) });
        this.AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(HalflingDungeon_Building) });
        this.AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(GnomeDungeon_Building) });
        this.AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(SimpleDungeon01_Building) });
        this.AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(StimulateEconomyQuest) });
        this.AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(StimulateEconomyQuest02) });
        this.AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(StimulateEconomyMultiQuest) });
        this.AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(FindHalflingsQuest) });
        this.AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(FindGnomesQuest) });
        this.AddCompletionEvent(typeof(AccoladeAvailableEvent), new object[] { new CheekyAccolade() });
        this.AddCompletionEvent(typeof(AccoladeAvailableEvent), new object[] { new MaxLevelAccolade() });
        this.AddCompletionEvent(typeof(AccoladeAvailableEvent), new object[] { new NoConversionAccolade() });
        this.AddCompletionEvent(typeof(AccoladeAvailableEvent), new object[] { new PotionAccolade() });
        this.AddCompletionEvent(typeof(AccoladeAvailableEvent), new object[] { new SpecialistAccolade() });
        this.AddCompletionEvent(typeof(AccoladeAvailableEvent), new object[] { new UnstoppableAccolade() });
        this.AddCompletionEvent(typeof(AccoladeAvailableEvent), new object[] { new WarmongerAccolade() });
        // Names CityExpansionQuest back, closing the pair of cross-references set up in both
        // constructors.
        this.AddCompletionEvent(typeof(QuestCompleteWithoutRewardEvent), new object[] {typeof(CityExpansionQuest)});

        this.name = TextManager.getTextManager().GetText("Quest_CityExpansionB_Name");
        this.description = TextManager.getTextManager().GetText("Quest_CityExpansionB_Description");
    }
    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> toastInfo = new List<ToastInfoPanelBase>();
        // Only this first panel uses a B key; the next three reuse the A keys of
        // CityExpansionQuest, so editing those texts changes both toasts.
        toastInfo.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_CityExpansionB_Complete01")));
        toastInfo.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_CityExpansionA_Complete02")));
        toastInfo.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_CityExpansionA_Complete03")));
        toastInfo.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_CityExpansionA_Complete04")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, toastInfo)));
    }
}
