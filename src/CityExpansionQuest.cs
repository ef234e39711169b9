/*
 * Sets up a victory quest whose goal lists each of the three starting dungeons with a count of 1.
 * When it completes, it runs a long batch of effects. The constructor fills dungeonGoal, the flags
 * and the completion list. Each completion entry is an event type paired with an argument array.
 * Its events demolish the three starting dungeon buildings and spawn the halfling, gnome and
 * simple dungeon buildings. They also add the economy and find-race quests, offer seven accolades
 * and post a QuestCompleteWithoutRewardEvent for CityExpansionQuest2, which names this quest back.
 * DoCompletionToast posts the player-facing message.
 */
using System.Collections.Generic;

public class CityExpansionQuest : VictoryQuestBase
{
    public CityExpansionQuest()
    {
        this.dungeonGoal.Add(typeof(StartingDungeon01), 1);
        this.dungeonGoal.Add(typeof(StartingDungeon02), 1);
        this.dungeonGoal.Add(typeof(StartingDungeon03), 1);
        this.active = true;
        this.hidden = false;
        // Left false, while CityExpansionQuest2 sets it true and raises each count from 1 to 5.
        // The two quests otherwise differ only in the hidden flag, the cross-referenced quest,
        // text keys and buildingPos.
        this.anyOneDungeon = false;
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
        // Accolade entries carry a fresh accolade instance rather than a Type, so new accolade
        // objects are built every time this quest is constructed.
        this.AddCompletionEvent(typeof(AccoladeAvailableEvent), new object[] { new CheekyAccolade() });
        this.AddCompletionEvent(typeof(AccoladeAvailableEvent), new object[] { new MaxLevelAccolade() });
        this.AddCompletionEvent(typeof(AccoladeAvailableEvent), new object[] { new NoConversionAccolade() });
        this.AddCompletionEvent(typeof(AccoladeAvailableEvent), new object[] { new PotionAccolade() });
        this.AddCompletionEvent(typeof(AccoladeAvailableEvent), new object[] { new SpecialistAccolade() });
        this.AddCompletionEvent(typeof(AccoladeAvailableEvent), new object[] { new UnstoppableAccolade()});
        this.AddCompletionEvent(typeof(AccoladeAvailableEvent), new object[] { new WarmongerAccolade() });
        // Names the sibling CityExpansionQuest2, whose own list names this quest in the same slot,
        // so the pair refer to each other.
        this.AddCompletionEvent(typeof(QuestCompleteWithoutRewardEvent), new object[] { typeof(CityExpansionQuest2) });
        this.name = TextManager.getTextManager().GetText("Quest_CityExpansionA_Name");
        this.description = TextManager.getTextManager().GetText("Quest_CityExpansionA_Description");
        this.buildingPos = new UnityEngine.Vector2(10.5f, 11f);
    }

    /// <summary>
    /// Builds four text panels in the listed key order and wraps them with this quest in a
    /// ToastQuestPanel, then posts it through EventManager as a UIToastAddEvent.
    /// </summary>
    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> toastInfo = new List<ToastInfoPanelBase>();
        toastInfo.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_CityExpansionA_Complete01")));
        toastInfo.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_CityExpansionA_Complete02")));
        toastInfo.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_CityExpansionA_Complete03")));
        toastInfo.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_CityExpansionA_Complete04")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, toastInfo)));
    }
}
