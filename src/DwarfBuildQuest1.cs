/// <summary>
/// Hidden building quest listing DwarfHome_lvl1, with literal test text and no completion events;
/// its toast shows a RaceDwarf race panel with a null info list.
/// </summary>
public class DwarfBuildQuest1 : BuildingQuestBase
{
    public DwarfBuildQuest1()
    {
        this.buildings.Add(typeof(DwarfHome_lvl1));
        this.anyOneBuilding = true;
        this.hidden = true;
        this.active = true;

        this.name = "TEST QUEST";
        this.description = "THIS IS A TEST OF THE TEST DESCRIPTION FUNCTION! HOPE YOU LIKE THE TEXT";
    }

    public override void DoCompletionToast()
    {
        EventManager.AddEvent(new UIToastAddEvent(ToastRacePanel.CreateNew(new RaceDwarf(), null)));
    }
}
