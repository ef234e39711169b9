/*
 * Sets up a hidden VictoryQuestBase quest limited to ClassThief and RaceHuman, with
 * GoldThiefDungeon paired with 1 as its goal. It also sets a localized hint, and DoCompletionToast
 * posts one quest-panel toast.
 */
using System.Collections.Generic;

public class ThiefQuest_03 : VictoryQuestBase
{    
    public ThiefQuest_03() : base()
    {
        active = true;
        hidden = true;
        classList.Add(typeof(ClassThief));
        // This sets both a class and a race restriction; the other quests shown here set one or
        // the other.
        raceList.Add(typeof(RaceHuman));
        prepListBan = false;
        dungeonGoal.Add(typeof(GoldThiefDungeon), 1);
        name = TextManager.getTextManager().GetText("Quest_Thief03_Name");
        description = TextManager.getTextManager().GetText("Quest_Thief03_Description");
        // hint is read from a ClassChallenge_Unavailable_ key, the same pattern used by
        // WarlordQuest_02, WarlordQuest_03 and WizardQuest_03.
        hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Thief03");
    }
    
    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> toasts = new List<ToastInfoPanelBase>();
        toasts.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Thief03_Completion")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, toasts)));
    }
}
