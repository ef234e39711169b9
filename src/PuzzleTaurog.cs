/// <summary>
/// Single puzzle level with its own dungeon, using the tutorial fighter and a human. It gives no
/// reward of its own.
/// </summary>
public class TaurogPuzzle01 : PuzzleBase
{
    public TaurogPuzzle01()
    {
        dungeon = new TaurogPuzzleDungeon01();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Taurog01_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Taurog01_Description");
    }
}

public class TaurogPuzzle02 : PuzzleBase
{
    public TaurogPuzzle02()
    {
        dungeon = new TaurogPuzzleDungeon02();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Taurog02_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Taurog02_Description");
    }
}

public class TaurogPuzzle03 : PuzzleBase
{
    public TaurogPuzzle03()
    {
        dungeon = new TaurogPuzzleDungeon03();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Taurog03_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Taurog03_Description");
    }
}

/// <summary>
/// A pack holds three levels and no dungeon. Finishing it grants 100 gold.
/// </summary>
public class TaurogPuzzles : PuzzleBase
{
    public TaurogPuzzles()
    {
        // The levels are listed in the order they are added here.
        puzzles.Add(new TaurogPuzzle01());
        puzzles.Add(new TaurogPuzzle02());
        puzzles.Add(new TaurogPuzzle03());
        name = TextManager.getTextManager().GetText("Puzzle_TaurogPack_Name");
        description = TextManager.getTextManager().GetText("Puzzle_TaurogPack_Description");
        reward = 100;
    }
}
