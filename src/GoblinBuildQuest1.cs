/// <summary>
/// Hidden building quest listing GoblinHome_lvl1, with literal test text and no completion events;
/// its toast shows a RaceGoblin race panel with a null info list.
/// </summary>
public class GoblinBuildQuest1 : BuildingQuestBase
{
    public GoblinBuildQuest1()
    {
        this.buildings.Add(typeof(GoblinHome_lvl1));
        this.anyOneBuilding = true;
        this.hidden = true;
        this.active = true;

        this.name = "TEST QUEST";
        this.description = "THIS IS A TEST OF THE TEST DESCRIPTION FUNCTION! HOPE YOU LIKE THE TEXT";
    }

    public override void DoCompletionToast()
    {
        EventManager.AddEvent(new UIToastAddEvent(ToastRacePanel.CreateNew(new RaceGoblin(), null)));
    }
}
