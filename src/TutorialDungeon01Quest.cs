/*
 * Sets up the first hidden tutorial quest, for TutorialDungeon01, handled by TutorialQuestHandler.
 * On completion it adds TutorialDungeon02Quest, demolishes the first and live-fire tutorial
 * dungeon buildings, spawns the second tutorial dungeon building and switches the kingdom to the
 * Map state. Its toast uses a plain text panel with the shared tutorial heading rather than a
 * quest panel.
 */
using System.Collections.Generic;

public class TutorialDungeon01Quest : QuestBase
{
    public TutorialDungeon01Quest()
    {
        dungeonType = typeof(TutorialDungeon01);
        questHandlerType = typeof(TutorialQuestHandler);
        AddCompletionEvent(typeof(QuestAddEvent), typeof(TutorialDungeon02Quest));
        AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), typeof(TutorialDungeon01_Building));
        AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), typeof(TutorialDungeonLiveFire_Building));
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), typeof(TutorialDungeon02_Building));
        // This overload takes an argument array instead of a type; here it carries the Map state.
        AddCompletionEvent(typeof(SetStateEvent), new object[]
        {
            KingdomState.Map
        });
        active = true;
        hidden = true;
        name = TextManager.getTextManager().GetText("Dungeon_Tut1_Name");
        description = TextManager.getTextManager().GetText("Dungeon_Tut1_Desc");
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
        list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_message000_7")));
        EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Dungeon_Tut_Completion"), list)));
    }
}
