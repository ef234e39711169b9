/*
 * Hidden building quest listing all three church levels, with anyOneBuilding set. On completion it
 * adds EasyPriestQuest, ChurchQuest2 and VetoSlotMultiQuest_Church, and its toast is just the
 * priest class panel.
 */
using UnityEngine;

public class ChurchQuest1 : BuildingQuestBase
{

    public ChurchQuest1()
        : base()
    {
        this.buildings.Add(typeof(Church_lvl1));
        this.buildings.Add(typeof(Church_lvl2));
        this.buildings.Add(typeof(Church_lvl3));
        this.anyOneBuilding = true;
        this.hidden = true;
        this.active = true;

        this.AddCompletionEvent(typeof(QuestAddEvent), typeof(EasyPriestQuest));
        this.AddCompletionEvent(typeof(QuestAddEvent), typeof(ChurchQuest2));
        this.AddCompletionEvent(typeof(QuestAddEvent), typeof(VetoSlotMultiQuest_Church));

        this.name = "TEST QUEST";
        this.description = "THIS IS A TEST OF THE TEST DESCRIPTION FUNCTION! HOPE YOU LIKE THE TEXT";
    }

    public override void DoCompletionToast()
    {
        EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassPriest())));
    }
}
