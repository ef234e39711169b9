/*
 * Defines the last thief den step, listing only level 3. Completion adds EasyAssassinQuest, and
 * the toast shows a ClassAssassin panel followed by an enemy panel.
 */
using System.Collections.Generic;

public class ThiefDenQuest3 : BuildingQuestBase
{
    public ThiefDenQuest3()
    {
        this.buildings.Add(typeof(ThiefDen_lvl3));
        this.anyOneBuilding = true;
        this.hidden = true;
        this.active = true;

        this.AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(EasyAssassinQuest) });

        this.name = "TEST QUEST";
        this.description = "THIS IS A TEST OF THE TEST DESCRIPTION FUNCTION! HOPE YOU LIKE THE TEXT";
    }

    public override void DoCompletionToast()
    {
        EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassAssassin(), null)));

        List<ToastInfoPanelBase> toastInfo = new List<ToastInfoPanelBase>();
        toastInfo.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("ThiefDen_Level2To3")));
        // Bandit is built with the same argument 11 as the Gorgon in ThiefDenQuest2, here paired
        // with the ThiefDen_Level2To3 text.
        EventManager.AddEvent(new UIToastAddEvent(ToastEnemyPanel.CreateNew(new Bandit(11), toastInfo)));
    }
}
