/// <summary>
/// Defines three puzzles that each build their own dungeon and use the tutorial fighter class and
/// the human race, with name and description texts fetched by key, plus a pack that groups them.
/// </summary>
public class MysteraPuzzle01 : PuzzleBase
{
    public MysteraPuzzle01()
    {
        dungeon = new MysteraPuzzleDungeon01();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Mystera01_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Mystera01_Description");
    }
}

public class MysteraPuzzle02 : PuzzleBase
{
    public MysteraPuzzle02()
    {
        dungeon = new MysteraPuzzleDungeon02();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Mystera02_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Mystera02_Description");
    }
}

public class MysteraPuzzle03 : PuzzleBase
{
    public MysteraPuzzle03()
    {
        dungeon = new MysteraPuzzleDungeon03();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Mystera03_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Mystera03_Description");
    }
}

/// <summary>
/// The pack has no dungeon and carries the only reward here, 100 gold, because the three children
/// keep the base value of 0.
/// </summary>
public class MysteraPuzzles : PuzzleBase
{
    public MysteraPuzzles()
    {
        // PuzzleList holds the puzzles in the order of these adds.
        puzzles.Add(new MysteraPuzzle01());
        puzzles.Add(new MysteraPuzzle02());
        puzzles.Add(new MysteraPuzzle03());
        name = TextManager.getTextManager().GetText("Puzzle_MysteraPack_Name");
        description = TextManager.getTextManager().GetText("Puzzle_MysteraPack_Description");
        reward = 100;
    }
}
