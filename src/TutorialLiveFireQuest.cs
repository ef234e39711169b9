/*
 * Sets up a hidden tutorial quest for TutorialDungeonLiveFire. Its completion list overlaps with
 * TutorialDungeon03Quest's: it spawns the same potion, level-0 guild and level-1 home buildings
 * and adds BlacksmithQuest, AllTier3Quest, FindOrcsQuest and FindGoblinsQuest. It differs by using
 * AdventureGuildQuestAlt and TaxidermistQuestAlt, demolishing the first and live-fire dungeon
 * buildings, setting no gold and firing UIShowKingdomEvent instead of a state event. Its toast
 * uses the live-fire heading and three messages.
 */
using System.Collections.Generic;

public class TutorialLiveFireQuest : VictoryQuestBase
{
    public TutorialLiveFireQuest()
    {
        // Unlike the numbered tutorial quests, this one extends VictoryQuestBase and sets no
        // questHandlerType.
        dungeonType = typeof(TutorialDungeonLiveFire);
        AddCompletionEvent(typeof(QuestAddEvent), typeof(AdventureGuildQuestAlt));
        AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), typeof(TutorialDungeon01_Building));
        AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), typeof(TutorialDungeonLiveFire_Building));
        AddCompletionEvent(typeof(BuildingSpawnEvent), typeof(PotionBuilding));
        AddCompletionEvent(typeof(BuildingSpawnEvent), typeof(AdventurersGuild_lvl0));
        AddCompletionEvent(typeof(BuildingSpawnEvent), typeof(HumanHome_lvl1));
        AddCompletionEvent(typeof(QuestAddEvent), typeof(TaxidermistQuestAlt));
        AddCompletionEvent(typeof(QuestAddEvent), typeof(BlacksmithQuest));
        AddCompletionEvent(typeof(QuestAddEvent), typeof(AllTier3Quest));
        AddCompletionEvent(typeof(QuestAddEvent), typeof(FindOrcsQuest));
        AddCompletionEvent(typeof(QuestAddEvent), typeof(FindGoblinsQuest));
        // UIShowKingdomEvent takes no arguments, so an empty array is passed.
        AddCompletionEvent(typeof(UIShowKingdomEvent), new object[0]);
        active = true;
        hidden = true;
        name = TextManager.getTextManager().GetText("Dungeon_Tut1_Name");
        description = TextManager.getTextManager().GetText("Dungeon_Tut1_Desc");
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
        list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_livefire_message001")));
        list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_livefire_message002")));
        list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_livefire_message003")));
        EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_livefire_Heading"), list)));
    }
}
