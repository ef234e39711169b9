/// <summary>
/// Defines three puzzles that each use their own dungeon builder with the plain fighter class and
/// the halfling race and fetch their texts by key, plus a pack rewarded with an item.
/// </summary>
public class HalflingPuzzle01 : PuzzleBase
{
    public HalflingPuzzle01()
    {
        dungeon = new HalflingPuzzleDungeon01();
        classChoice = typeof(ClassFighter);
        raceChoice = typeof(RaceHalfling);
        name = TextManager.getTextManager().GetText("Puzzle_Halfling01_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Halfling01_Description");
    }
}

public class HalflingPuzzle02 : PuzzleBase
{
    public HalflingPuzzle02()
    {
        dungeon = new HalflingPuzzleDungeon02();
        classChoice = typeof(ClassFighter);
        raceChoice = typeof(RaceHalfling);
        name = TextManager.getTextManager().GetText("Puzzle_Halfling02_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Halfling02_Description");
    }
}

public class HalflingPuzzle03 : PuzzleBase
{
    public HalflingPuzzle03()
    {
        dungeon = new HalflingPuzzleDungeon03();
        classChoice = typeof(ClassFighter);
        raceChoice = typeof(RaceHalfling);
        name = TextManager.getTextManager().GetText("Puzzle_Halfling03_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Halfling03_Description");
    }
}

public class HalflingPuzzles : PuzzleBase
{
    /// <summary>
    /// The pack's dungeon stays null, its gold reward stays 0, and PuzzleList keeps the children in
    /// the order they are added.
    /// </summary>
    public HalflingPuzzles()
    {
        puzzles.Add(new HalflingPuzzle01());
        puzzles.Add(new HalflingPuzzle02());
        puzzles.Add(new HalflingPuzzle03());
        name = TextManager.getTextManager().GetText("Puzzle_HalflingPack_Name");
        description = TextManager.getTextManager().GetText("Puzzle_HalflingPack_Description");
        // With this item set, completing the pack records the item's type in the quest item pool.
        // When not loading, it also adds the item to the loot and posts a switch to the selling
        // state.
        rewardItem = new ViperWardItem();
    }
}
