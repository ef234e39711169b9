/*
 * Sets up the last hidden tutorial quest, for TutorialDungeon03. On completion it removes the
 * third tutorial dungeon building and the tutorial guild and home. It spawns the potion building,
 * the level-0 guild and the level-1 home, adds six follow-up quests and passes 150 to
 * SetKingdomGoldEvent. Its toast shows two tutorial messages under the shared tutorial completion
 * heading.
 */
using System.Collections.Generic;

public class TutorialDungeon03Quest : QuestBase
{
    public TutorialDungeon03Quest()
    {
        dungeonType = typeof(TutorialDungeon03);
        questHandlerType = typeof(TutorialQuestHandler);
        AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), typeof(TutorialDungeon03_Building));
        // The tutorial guild and home that TutorialDungeon02Quest spawned are demolished here and
        // replaced by the buildings spawned below.
        AddCompletionEvent(typeof(BuildingDemolishEvent), typeof(AdventurersGuild_Tutorial));
        AddCompletionEvent(typeof(BuildingDemolishEvent), typeof(HumanHome_Tutorial));
        AddCompletionEvent(typeof(BuildingSpawnEvent), typeof(PotionBuilding));
        AddCompletionEvent(typeof(BuildingSpawnEvent), typeof(AdventurersGuild_lvl0));
        AddCompletionEvent(typeof(BuildingSpawnEvent), typeof(HumanHome_lvl1));
        AddCompletionEvent(typeof(QuestAddEvent), typeof(TaxidermistQuest));
        AddCompletionEvent(typeof(QuestAddEvent), typeof(BlacksmithQuest));
        AddCompletionEvent(typeof(QuestAddEvent), typeof(AllTier3Quest));
        AddCompletionEvent(typeof(QuestAddEvent), typeof(AdventureGuildQuest));
        AddCompletionEvent(typeof(QuestAddEvent), typeof(FindOrcsQuest));
        AddCompletionEvent(typeof(QuestAddEvent), typeof(FindGoblinsQuest));
        // This overload passes the number 150 as the event's argument.
        AddCompletionEvent(typeof(SetKingdomGoldEvent), 150);
        active = true;
        hidden = true;
        name = "Tutorial03";
        description = "---";
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
        list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_message004")));
        list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_message005")));
        EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Dungeon_Tut_Completion"), list)));
    }
}
