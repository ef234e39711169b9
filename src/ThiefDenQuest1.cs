/// <summary>
/// Hidden building quest listing thief den levels 1 to 3 with anyOneBuilding set. Completion adds
/// EasyThiefQuest, VetoSlotMultiQuest_Thief and ThiefDenQuest2, which lists levels 2 and 3 and in
/// turn adds ThiefDenQuest3 for level 3. Its toast shows a ClassThief class panel.
/// </summary>
public class ThiefDenQuest1 : BuildingQuestBase
{
    public ThiefDenQuest1()
    {
        this.buildings.Add(typeof(ThiefDen_lvl1));
        this.buildings.Add(typeof(ThiefDen_lvl2));
        this.buildings.Add(typeof(ThiefDen_lvl3));
        this.anyOneBuilding = true;
        this.hidden = true;
        this.active = true;

        this.AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(EasyThiefQuest) });
        this.AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(ThiefDenQuest2) });
        this.AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(VetoSlotMultiQuest_Thief) });

        this.name = "TEST QUEST";
        this.description = "THIS IS A TEST OF THE TEST DESCRIPTION FUNCTION! HOPE YOU LIKE THE TEXT";
    }

    public override void DoCompletionToast()
    {
        EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassThief(), null)));
    }
}
