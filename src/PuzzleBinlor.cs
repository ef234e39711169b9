/// <summary>
/// Defines three puzzles, each with its own dungeon builder, the tutorial fighter class, the human
/// race, and a name and description looked up by text key, plus a pack that groups them.
/// </summary>
public class BinlorPuzzle01 : PuzzleBase
{
    public BinlorPuzzle01()
    {
        dungeon = new BinlorPuzzleDungeon01();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Binlor01_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Binlor01_Description");
    }
}

public class BinlorPuzzle02 : PuzzleBase
{
    public BinlorPuzzle02()
    {
        dungeon = new BinlorPuzzleDungeon02();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Binlor02_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Binlor02_Description");
    }
}

public class BinlorPuzzle03 : PuzzleBase
{
    public BinlorPuzzle03()
    {
        dungeon = new BinlorPuzzleDungeon03();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Binlor03_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Binlor03_Description");
    }
}

/// <summary>
/// The pack has no dungeon of its own, and only it carries the 100 gold reward, since the three
/// children keep the base reward of 0.
/// </summary>
public class BinlorPuzzles : PuzzleBase
{
    public BinlorPuzzles()
    {
        // The order of these adds is the order of PuzzleList.
        puzzles.Add(new BinlorPuzzle01());
        puzzles.Add(new BinlorPuzzle02());
        puzzles.Add(new BinlorPuzzle03());
        name = TextManager.getTextManager().GetText("Puzzle_BinlorPack_Name");
        description = TextManager.getTextManager().GetText("Puzzle_BinlorPack_Description");
        reward = 100;
    }
}
