/// <summary>
/// Hidden building quest listing HalflingHome_lvl1, with literal test text, whose only completion
/// event adds the HalflingPuzzles set; its toast shows a RaceHalfling race panel with a null info
/// list.
/// </summary>
public class HalflingBuildQuest1 : BuildingQuestBase
{
    public HalflingBuildQuest1()
    {
        this.buildings.Add(typeof(HalflingHome_lvl1));
        this.anyOneBuilding = true;
        this.hidden = true;
        this.active = true;

        this.AddCompletionEvent(typeof(AddPuzzleEvent), new object[] { typeof(HalflingPuzzles) });

        this.name = "TEST QUEST";
        this.description = "THIS IS A TEST OF THE TEST DESCRIPTION FUNCTION! HOPE YOU LIKE THE TEXT";
    }

    public override void DoCompletionToast()
    {
        EventManager.AddEvent(new UIToastAddEvent(ToastRacePanel.CreateNew(new RaceHalfling(), null)));
    }
}
