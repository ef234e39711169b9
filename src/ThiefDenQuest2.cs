/*
 * Defines the second thief den step, listing levels 2 and 3 with anyOneBuilding set. Completion
 * adds EasyRogueQuest and ThiefDenQuest3. DoCompletionToast posts two separate toasts, one after
 * the other.
 */
using System.Collections.Generic;

public class ThiefDenQuest2 : BuildingQuestBase
{
    public ThiefDenQuest2()
    {
        this.buildings.Add(typeof(ThiefDen_lvl2));
        this.buildings.Add(typeof(ThiefDen_lvl3));
        this.anyOneBuilding = true;
        this.hidden = true;
        this.active = true;

        this.AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(EasyRogueQuest) });
        this.AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(ThiefDenQuest3) });

        this.name = "TEST QUEST";
        this.description = "THIS IS A TEST OF THE TEST DESCRIPTION FUNCTION! HOPE YOU LIKE THE TEXT";
    }

    /// <summary>
    /// First a ClassRogue class panel with no info list, then an enemy panel for a Gorgon built
    /// with 11 plus the ThiefDen_Level1To2 text; both are queued through EventManager.AddEvent in
    /// that order.
    /// </summary>
    public override void DoCompletionToast()
    {
        EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassRogue(), null)));

        List<ToastInfoPanelBase> toastInfo = new List<ToastInfoPanelBase>();
        toastInfo.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("ThiefDen_Level1To2")));
        EventManager.AddEvent(new UIToastAddEvent(ToastEnemyPanel.CreateNew(new Gorgon(11), toastInfo)));
    }
}
