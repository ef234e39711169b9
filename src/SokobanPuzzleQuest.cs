/// <summary>
/// Hidden victory quest over the four gateway dungeons, each needing one clear, with anyOneDungeon
/// set. When it completes, it adds the Sokoban puzzle set.
/// </summary>
public class SokobanPuzzleQuest : VictoryQuestBase {

	public SokobanPuzzleQuest() : base() {
		dungeonGoal.Add(typeof(WarriorGatewayDungeon), 1);
		dungeonGoal.Add(typeof(PriestGatewayDungeon), 1);
		dungeonGoal.Add(typeof(ThiefGatewayDungeon), 1);
		dungeonGoal.Add(typeof(WizardGatewayDungeon), 1);
		active = true;
		hidden = true;
		anyOneDungeon = true;

		AddCompletionEvent(typeof(AddPuzzleEvent), new object[] {typeof(SokobanPuzzles)});
	}

}
