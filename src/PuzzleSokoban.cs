/// <summary>
/// Defines eight puzzles that each pair their own dungeon builder with the plain fighter class and
/// the human race, and that look up their name and description by text key. A pack groups all
/// eight. The pack is the largest in these files and has the highest gold reward.
/// </summary>
public class SokobanPuzzle01 : PuzzleBase
{
    /// <summary>
    /// Each puzzle differs only in its dungeon type and text keys, so a new puzzle in the series
    /// follows the same five assignments.
    /// </summary>
    public SokobanPuzzle01()
    {
        // A new dungeon builder is made for each puzzle object, so constructing the pack creates
        // eight of them.
        dungeon = new SokobanPuzzleDungeon01();
        classChoice = typeof(ClassFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Sokoban01_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Sokoban01_Description");
    }
}

public class SokobanPuzzle02 : PuzzleBase
{
    public SokobanPuzzle02()
    {
        dungeon = new SokobanPuzzleDungeon02();
        classChoice = typeof(ClassFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Sokoban02_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Sokoban02_Description");
    }
}

public class SokobanPuzzle03 : PuzzleBase
{
    public SokobanPuzzle03()
    {
        dungeon = new SokobanPuzzleDungeon03();
        classChoice = typeof(ClassFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Sokoban03_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Sokoban03_Description");
    }
}

public class SokobanPuzzle04 : PuzzleBase
{
    public SokobanPuzzle04()
    {
        dungeon = new SokobanPuzzleDungeon04();
        classChoice = typeof(ClassFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Sokoban04_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Sokoban04_Description");
    }
}

public class SokobanPuzzle05 : PuzzleBase
{
    public SokobanPuzzle05()
    {
        dungeon = new SokobanPuzzleDungeon05();
        classChoice = typeof(ClassFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Sokoban05_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Sokoban05_Description");
    }
}

public class SokobanPuzzle06 : PuzzleBase
{
    public SokobanPuzzle06()
    {
        dungeon = new SokobanPuzzleDungeon06();
        classChoice = typeof(ClassFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Sokoban06_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Sokoban06_Description");
    }
}

public class SokobanPuzzle07 : PuzzleBase
{
    public SokobanPuzzle07()
    {
        dungeon = new SokobanPuzzleDungeon07();
        classChoice = typeof(ClassFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Sokoban07_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Sokoban07_Description");
    }
}

public class SokobanPuzzle08 : PuzzleBase
{
    public SokobanPuzzle08()
    {
        dungeon = new SokobanPuzzleDungeon08();
        classChoice = typeof(ClassFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Sokoban08_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Sokoban08_Description");
    }
}

public class SokobanPuzzles : PuzzleBase
{
    /// <summary>
    /// The pack itself leaves its dungeon null, and its children keep a reward of 0, so only
    /// completing the pack pays out.
    /// </summary>
    public SokobanPuzzles()
    {
        // The puzzles appear in PuzzleList in the order they are added, from 01 to 08.
        puzzles.Add(new SokobanPuzzle01());
        puzzles.Add(new SokobanPuzzle02());
        puzzles.Add(new SokobanPuzzle03());
        puzzles.Add(new SokobanPuzzle04());
        puzzles.Add(new SokobanPuzzle05());
        puzzles.Add(new SokobanPuzzle06());
        puzzles.Add(new SokobanPuzzle07());
        puzzles.Add(new SokobanPuzzle08());

        name = TextManager.getTextManager().GetText("Puzzle_SokobanPack_Name");
        description = TextManager.getTextManager().GetText("Puzzle_SokobanPack_Description");
        // 300 gold is passed to the kingdom gold event when DoCompletion runs on the pack outside
        // loading, against 100 for the three-puzzle packs.
        reward = 300;
    }
}
