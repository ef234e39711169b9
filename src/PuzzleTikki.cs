/// <summary>
/// Defines a pack and the three puzzles it lists. Each puzzle uses its own dungeon builder, the
/// tutorial fighter class and the human race, and fetches its texts by key. The pack is declared
/// before its children, which C# allows.
/// </summary>
public class TikkiPuzzles : PuzzleBase
{
    /// <summary>
    /// The pack has no dungeon, and its 100 gold reward is the only one here, because the children
    /// keep the base value of 0.
    /// </summary>
    public TikkiPuzzles()
    {
        // PuzzleList follows the order of these adds.
        puzzles.Add(new TikkiTookiPuzzle01());
		puzzles.Add(new TikkiTookiPuzzle02());
		puzzles.Add(new TikkiTookiPuzzle03());
        name = TextManager.getTextManager().GetText("Puzzle_TikkiPack_Name");
        description = TextManager.getTextManager().GetText("Puzzle_TikkiPack_Description");
        reward = 100;
    }
}

public class TikkiTookiPuzzle01 : PuzzleBase
{
    public TikkiTookiPuzzle01()
    {
        // The dungeon builder types here use the TT prefix while the texts use Tikki keys.
        dungeon = new TTPuzzleDungeon01();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
		name = TextManager.getTextManager().GetText("Puzzle_Tikki01_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Tikki01_Description");
    }
}

public class TikkiTookiPuzzle02 : PuzzleBase
{
    public TikkiTookiPuzzle02()
    {
        dungeon = new TTPuzzleDungeon02();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Tikki02_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Tikki02_Description");
    }
}

public class TikkiTookiPuzzle03 : PuzzleBase
{
    public TikkiTookiPuzzle03()
    {
        dungeon = new TTPuzzleDungeon03();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Tikki03_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Tikki03_Description");
    }
}
