/// <summary>
/// Defines three puzzles, each using its own dungeon builder, the tutorial fighter class and the
/// human race, with texts looked up by key, plus a pack that lists them in order.
/// </summary>
public class GGPuzzle01 : PuzzleBase
{
    public GGPuzzle01()
    {
        dungeon = new GGPuzzleDungeon01();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_GG01_Name");
        description = TextManager.getTextManager().GetText("Puzzle_GG01_Description");
    }
}

public class GGPuzzle02 : PuzzleBase
{
    public GGPuzzle02()
    {
        dungeon = new GGPuzzleDungeon02();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_GG02_Name");
        description = TextManager.getTextManager().GetText("Puzzle_GG02_Description");
    }
}

public class GGPuzzle03 : PuzzleBase
{
    public GGPuzzle03()
    {
        dungeon = new GGPuzzleDungeon03();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_GG03_Name");
        description = TextManager.getTextManager().GetText("Puzzle_GG03_Description");
    }
}

/// <summary>
/// Only the pack carries a reward, 100 gold, which DoCompletion posts, and its dungeon stays null.
/// </summary>
public class GGPuzzles : PuzzleBase
{
    public GGPuzzles()
    {
        // The order of these adds is the order shown by PuzzleList.
        puzzles.Add(new GGPuzzle01());
        puzzles.Add(new GGPuzzle02());
        puzzles.Add(new GGPuzzle03());
        name = TextManager.getTextManager().GetText("Puzzle_GGPack_Name");
        description = TextManager.getTextManager().GetText("Puzzle_GGPack_Description");
        reward = 100;
    }
}
