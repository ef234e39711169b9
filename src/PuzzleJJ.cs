/// <summary>
/// Defines two puzzles with their own dungeon builders, the tutorial fighter class and the human
/// race, plus a pack that holds both.
/// </summary>
public class JJPuzzle01 : PuzzleBase
{
    public JJPuzzle01()
    {
        dungeon = new JJPuzzleDungeon01();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_JJ01_Name");
        description = TextManager.getTextManager().GetText("Puzzle_JJ01_Description");
    }
}

public class JJPuzzle02 : PuzzleBase
{
    public JJPuzzle02()
    {
        dungeon = new JJPuzzleDungeon02();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_JJ02_Name");
        description = TextManager.getTextManager().GetText("Puzzle_JJ02_Description");
    }
}

public class JJPuzzles : PuzzleBase
{
    /// <summary>
    /// Unlike most packs in these files, this one lists two puzzles. Its 100 gold reward is the
    /// only one, since the children keep 0, and its dungeon stays null.
    /// </summary>
    public JJPuzzles()
    {
        puzzles.Add(new JJPuzzle01());
        puzzles.Add(new JJPuzzle02());
        name = TextManager.getTextManager().GetText("Puzzle_JJPack_Name");
        description = TextManager.getTextManager().GetText("Puzzle_JJPack_Description");
        reward = 100;
    }
}
