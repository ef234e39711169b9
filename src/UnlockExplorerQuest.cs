/*
 * Defines a hidden victory quest with anyOneDungeon set over counts of 1 for the three starting
 * dungeons. Its completion spawns the ExplorerGuild building and adds the StartPuzzles and
 * TutorialPuzzles sets. DoCompletionToast posts a text toast under the explorer heading.
 */
using System.Collections.Generic;

public class UnlockExplorerQuest : VictoryQuestBase
{
    public UnlockExplorerQuest()
    {
        this.dungeonGoal.Add(typeof(StartingDungeon01), 1);
        this.dungeonGoal.Add(typeof(StartingDungeon02), 1);
        this.dungeonGoal.Add(typeof(StartingDungeon03), 1);
        this.anyOneDungeon = true;

        this.active = true;
        this.hidden = true;
        this.AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(ExplorerGuild) });
        this.AddCompletionEvent(typeof(AddPuzzleEvent), new object[] { typeof(StartPuzzles) });
        this.AddCompletionEvent(typeof(AddPuzzleEvent), new object[] { typeof(TutorialPuzzles) });

        // Borrows the StimulateEconomy name and description keys; only the toast uses
        // UnlockExplorer keys, and no buildingPos is set here.
        this.name = TextManager.getTextManager().GetText("Quest_StimulateEconomy_Name");
        this.description = TextManager.getTextManager().GetText("Quest_StimulateEconomy_Description");
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> toastInfo = new List<ToastInfoPanelBase>();
        toastInfo.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_UnlockExplorer_Completion01")));
        EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_UnlockExplorer_Heading"), toastInfo)));
    }
}
