/// <summary>
/// Defines three puzzles that each build their own dungeon and use the tutorial fighter class and
/// the human race, with name and description texts fetched by key, plus a pack that lists them.
/// </summary>
public class DraculPuzzle01 : PuzzleBase
{
    public DraculPuzzle01()
    {
        dungeon = new DraculPuzzleDungeon01();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Dracul01_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Dracul01_Description");
    }
}

public class DraculPuzzle02 : PuzzleBase
{
    public DraculPuzzle02()
    {
        dungeon = new DraculPuzzleDungeon02();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Dracul02_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Dracul02_Description");
    }
}

public class DraculPuzzle03 : PuzzleBase
{
    public DraculPuzzle03()
    {
        dungeon = new DraculPuzzleDungeon03();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Dracul03_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Dracul03_Description");
    }
}

/// <summary>
/// The pack leaves its dungeon null and is the only one of these types with a reward: 100 gold,
/// posted when DoCompletion runs on it.
/// </summary>
public class DraculPuzzles : PuzzleBase
{
    public DraculPuzzles()
    {
        // PuzzleList follows the order in which the puzzles are added here.
        puzzles.Add(new DraculPuzzle01());
        puzzles.Add(new DraculPuzzle02());
        puzzles.Add(new DraculPuzzle03());
        name = TextManager.getTextManager().GetText("Puzzle_DraculPack_Name");
        description = TextManager.getTextManager().GetText("Puzzle_DraculPack_Description");
        reward = 100;
    }
}
