/// <summary>
/// Defines three single puzzles on their own tutorial dungeon builders, all using the human race,
/// with no pack grouping them and no reward set.
/// </summary>
public class StartPuzzle01 : PuzzleBase
{
    public StartPuzzle01()
    {
        dungeon = new TutorialPuzzleDungeon01();
        // The class changes from puzzle to puzzle: tutorial fighter here, priest in the second and
        // thief in the third.
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Start01_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Start01_Description");
    }
}

public class StartPuzzle02 : PuzzleBase
{
    public StartPuzzle02()
    {
        dungeon = new TutorialPuzzleDungeon02();
        // DoCompletion does nothing for these, since reward stays 0 and no item is set.
        classChoice = typeof(ClassPriest);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Start02_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Start02_Description");
    }
}

public class StartPuzzle03 : PuzzleBase
{
    public StartPuzzle03()
    {
        dungeon = new TutorialPuzzleDungeon03();
        classChoice = typeof(ClassThief);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Start03_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Start03_Description");
    }
}
