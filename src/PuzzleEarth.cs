/// <summary>
/// Defines three puzzles, each pairing its own dungeon builder with the tutorial fighter class and
/// the human race and fetching its name and description by text key, plus a pack that holds them.
/// </summary>
public class EarthPuzzle01 : PuzzleBase
{
    public EarthPuzzle01()
    {
        dungeon = new EarthPuzzleDungeon01();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Earth01_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Earth01_Description");
    }
}

public class EarthPuzzle02 : PuzzleBase
{
    public EarthPuzzle02()
    {
        dungeon = new EarthPuzzleDungeon02();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Earth02_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Earth02_Description");
    }
}

public class EarthPuzzle03 : PuzzleBase
{
    public EarthPuzzle03()
    {
        dungeon = new EarthPuzzleDungeon03();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Earth03_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Earth03_Description");
    }
}

/// <summary>
/// The pack has no dungeon; its 100 gold reward is the only reward here, because the children keep
/// the base value of 0.
/// </summary>
public class EarthPuzzles : PuzzleBase
{
    public EarthPuzzles()
    {
        // The puzzles appear in PuzzleList in the order they are added.
        puzzles.Add(new EarthPuzzle01());
        puzzles.Add(new EarthPuzzle02());
        puzzles.Add(new EarthPuzzle03());
        name = TextManager.getTextManager().GetText("Puzzle_EarthPack_Name");
        description = TextManager.getTextManager().GetText("Puzzle_EarthPack_Description");
        reward = 100;
    }
}
