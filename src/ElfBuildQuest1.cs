/// <summary>
/// Hidden building quest listing ElfHome_lvl1, with literal test text and no completion events; its
/// toast shows a RaceElf race panel with a null info list.
/// </summary>
public class ElfBuildQuest1 : BuildingQuestBase
{
    public ElfBuildQuest1()
    {
        this.buildings.Add(typeof(ElfHome_lvl1));
        this.anyOneBuilding = true;
        this.hidden = true;
        this.active = true;

        this.name = "TEST QUEST";
        this.description = "THIS IS A TEST OF THE TEST DESCRIPTION FUNCTION! HOPE YOU LIKE THE TEXT";
    }

    public override void DoCompletionToast()
    {
        EventManager.AddEvent(new UIToastAddEvent(ToastRacePanel.CreateNew(new RaceElf(), null)));
    }
}
