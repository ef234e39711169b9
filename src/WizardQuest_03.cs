/*
 * Sets up a hidden VictoryQuestBase quest for ClassWizard, with GoldWizardDungeon paired with 1 as
 * its goal and a hint from a ClassChallenge_Unavailable_ key. It adds no prepList entries or
 * completion events.
 */
using System.Collections.Generic;

public class WizardQuest_03 : VictoryQuestBase
{    
    public WizardQuest_03() : base()
    {
        active = true;
        hidden = true;
        prepListBan = false;
        classList.Add(typeof(ClassWizard));
        dungeonGoal.Add(typeof(GoldWizardDungeon), 1);
        name = TextManager.getTextManager().GetText("Quest_Wizard03_Name");
        description = TextManager.getTextManager().GetText("Quest_Wizard03_Description");
        hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Wizard03");
    }
    
    /// <summary>
    /// This posts one localized completion text inside a quest panel.
    /// </summary>
    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> toasts = new List<ToastInfoPanelBase>();
        toasts.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Wizard03_Completion")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, toasts)));
    }
}
