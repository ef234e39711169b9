/// <summary>
/// Hidden building quest listing wizard tower levels 1 to 3 with anyOneBuilding set. Completion
/// adds EasyWizardQuest, WizardsTowerQuest2 and VetoSlotMultiQuest_Wizard, the same layout as
/// ThiefDenQuest1.
/// </summary>
public class WizardsTowerQuest1 : BuildingQuestBase
{
    public WizardsTowerQuest1()
    {
        this.buildings.Add(typeof(WizardsTower_lvl1));
        this.buildings.Add(typeof(WizardsTower_lvl2));
        this.buildings.Add(typeof(WizardsTower_lvl3));
        this.anyOneBuilding = true;
        this.hidden = true;
        this.active = true;

        this.AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(EasyWizardQuest) });
        this.AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(WizardsTowerQuest2) });
        this.AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(VetoSlotMultiQuest_Wizard) });

        this.name = "TEST QUEST";
        this.description = "THIS IS A TEST OF THE TEST DESCRIPTION FUNCTION! HOPE YOU LIKE THE TEXT";
    }

    /// <summary>
    /// Shows a ClassWizard class panel with a null info list, as ThiefDenQuest1 does for
    /// ClassThief.
    /// </summary>
    public override void DoCompletionToast()
    {
        EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassWizard(), null)));
    }
}
