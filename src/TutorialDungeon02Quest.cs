/*
 * Sets up the second hidden tutorial quest, for TutorialDungeon02. On completion it adds
 * TutorialDungeon03Quest and removes the second tutorial dungeon building. It then spawns the
 * tutorial guild, tutorial home, MapRose and the third tutorial dungeon building, and sets the
 * Building state. Its toast shows three tutorial messages under the shared tutorial completion
 * heading.
 */
using System.Collections.Generic;
using UnityEngine;

public class TutorialDungeon02Quest : QuestBase
{
    public TutorialDungeon02Quest()
    {
        dungeonType = typeof(TutorialDungeon02);
        questHandlerType = typeof(TutorialQuestHandler);
        AddCompletionEvent(typeof(QuestAddEvent), typeof(TutorialDungeon03Quest));
        AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), typeof(TutorialDungeon02_Building));
        AddCompletionEvent(typeof(BuildingSpawnEvent), typeof(AdventurersGuild_Tutorial));
        AddCompletionEvent(typeof(BuildingSpawnEvent), typeof(HumanHome_Tutorial));
        AddCompletionEvent(typeof(BuildingSpawnEvent), typeof(MapRose));
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), typeof(TutorialDungeon03_Building));
        // Here the state is Building, whereas TutorialDungeon01Quest sets Map.
        AddCompletionEvent(typeof(SetStateEvent), new object[]
        {
            KingdomState.Building
        });
        active = true;
        hidden = true;
        // The name and description are literal strings, not TextManager keys.
        name = "Tutorial02";
        description = "---";
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
        list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_message001")));
        list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_message002")));
        list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_message003")));
        EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Dungeon_Tut_Completion"), list)));
    }
}
