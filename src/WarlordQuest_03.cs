/*
 * Sets up a hidden VictoryQuestBase quest for ClassWarlord, with GoldWarlordDungeon paired with 1
 * as its goal and a localized hint. Unlike WarlordQuest_02, it adds no prepList entries and no
 * completion event.
 */
using System.Collections.Generic;

public class WarlordQuest_03 : VictoryQuestBase
{    
    public WarlordQuest_03() : base()
    {
        active = true;
        hidden = true;
        classList.Add(typeof(ClassWarlord));
        prepListBan = false;
        dungeonGoal.Add(typeof(GoldWarlordDungeon), 1);
        name = TextManager.getTextManager().GetText("Quest_Warlord03_Name");
        description = TextManager.getTextManager().GetText("Quest_Warlord03_Description");
        hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Warlord03");
    }
    
    /// <summary>
    /// This posts a single text panel wrapped in a quest panel that receives this quest.
    /// </summary>
    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> toasts = new List<ToastInfoPanelBase>();
        toasts.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Warlord03_Completion")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, toasts)));
    }
}
