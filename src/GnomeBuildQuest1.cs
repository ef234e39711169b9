/// <summary>
/// Hidden building quest listing GnomeHome_lvl1, with literal test text, whose only completion
/// event adds the GnomePuzzles set; its toast shows a RaceGnome race panel with a null info list.
/// </summary>
public class GnomeBuildQuest1 : BuildingQuestBase
{
    public GnomeBuildQuest1()
    {
        this.buildings.Add(typeof(GnomeHome_lvl1));
        this.anyOneBuilding = true;
        this.hidden = true;
        this.active = true;

        this.AddCompletionEvent(typeof(AddPuzzleEvent), new object[] { typeof(GnomePuzzles) });

        this.name = "TEST QUEST";
        this.description = "THIS IS A TEST OF THE TEST DESCRIPTION FUNCTION! HOPE YOU LIKE THE TEXT";
    }

    public override void DoCompletionToast()
    {
        EventManager.AddEvent(new UIToastAddEvent(ToastRacePanel.CreateNew(new RaceGnome(), null)));
    }
}
