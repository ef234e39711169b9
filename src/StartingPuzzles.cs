/// <summary>
/// Builds puzzle definitions and the packs that group them. Each single-puzzle constructor creates
/// its dungeon object and fixes the class and race types used for it. Pack constructors add new
/// puzzle instances to the inherited puzzles list in the order listed and set a reward. Both kinds
/// read their name and description from TextManager. Because a pack constructs its children,
/// building a pack also builds every child's dungeon.
/// </summary>
public class StartPuzzle04 : PuzzleBase
{
    /// <summary>
    /// There is no explicit base() call, but C# still runs PuzzleBase's parameterless constructor
    /// before this body.
    /// </summary>
    public StartPuzzle04()
    {
        // The dungeon is stored as an instance, whereas the class and race are stored only as
        // types.
        dungeon = new TutorialPuzzleDungeon04();
        classChoice = typeof(ClassWizard);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Start04_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Start04_Description");
    }
}

public class StartPuzzle05 : PuzzleBase
{
    public StartPuzzle05()
    {
        dungeon = new TutorialPuzzleDungeon05();
        classChoice = typeof(ClassFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Start05_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Start05_Description");
    }
}

public class StartPuzzles : PuzzleBase
{
    public StartPuzzles(): base()
    {
        // Order of Add calls is the order of the list: StartPuzzle01 through StartPuzzle05.
        puzzles.Add(new StartPuzzle01());
        puzzles.Add(new StartPuzzle02());
        puzzles.Add(new StartPuzzle03());
        puzzles.Add(new StartPuzzle04());
        puzzles.Add(new StartPuzzle05());

        name = TextManager.getTextManager().GetText("Puzzle_StartPack_Name");
        description = TextManager.getTextManager().GetText("Puzzle_StartPack_Description");

        reward = 300;
    }
}

public class TestPuzzles : PuzzleBase
{
    public TestPuzzles() : base()
    {
        // These are new StartPuzzle01 and StartPuzzle02 objects, separate from the ones
        // StartPuzzles holds.
        puzzles.Add(new StartPuzzle01());
        puzzles.Add(new StartPuzzle02());

        name = TextManager.getTextManager().GetText("Puzzle_Dump_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Dump_Description");
    }
}

public class TutorialPuzzle01 : PuzzleBase
{
    public TutorialPuzzle01()
    {
        dungeon = new TutorialDungeon01();
        // The first three tutorials use ClassTutorialFighter, and TutorialPuzzle04 switches to
        // ClassFighter.
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Tutorial01_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Tutorial01_Description");
    }
}

public class TutorialPuzzle02 : PuzzleBase
{
    public TutorialPuzzle02()
    {
        dungeon = new TutorialDungeon02();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Tutorial02_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Tutorial02_Description");
    }
}

public class TutorialPuzzle03 : PuzzleBase
{
    public TutorialPuzzle03()
    {
        dungeon = new TutorialDungeon03();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Tutorial03_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Tutorial03_Description");
    }
}

public class TutorialPuzzle04 : PuzzleBase
{
    public TutorialPuzzle04()
    {
        dungeon = new TutorialDungeon04();
        classChoice = typeof(ClassFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Tutorial04_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Tutorial04_Description");
    }
}

public class TutorialPuzzles : PuzzleBase
{
    public TutorialPuzzles() : base()
    {
        puzzles.Add(new TutorialPuzzle01());
        puzzles.Add(new TutorialPuzzle02());
        puzzles.Add(new TutorialPuzzle03());
        puzzles.Add(new TutorialPuzzle04());

        name = TextManager.getTextManager().GetText("Puzzle_TutorialPack_Name");
        description = TextManager.getTextManager().GetText("Puzzle_TutorialPack_Description");

        // Reward is explicitly 0 here, compared with 300 for StartPuzzles, rather than left at the
        // base value.
        reward = 0;
    }
}
