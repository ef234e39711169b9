/// <summary>
/// Defines three puzzles that pair their own dungeon builder with the plain fighter class and the
/// gnome race, plus a pack whose reward is an item rather than gold.
/// </summary>
public class GnomePuzzle01 : PuzzleBase
{
	public GnomePuzzle01()
	{
		dungeon = new GnomePuzzleDungeon01();
		classChoice = typeof(ClassFighter);
		raceChoice = typeof(RaceGnome);
		name = TextManager.getTextManager().GetText("Puzzle_Gnome01_Name");
		description = TextManager.getTextManager().GetText("Puzzle_Gnome01_Description");
	}
}

public class GnomePuzzle02 : PuzzleBase
{
	public GnomePuzzle02()
	{
		dungeon = new GnomePuzzleDungeon02();
		classChoice = typeof(ClassFighter);
		raceChoice = typeof(RaceGnome);
		name = TextManager.getTextManager().GetText("Puzzle_Gnome02_Name");
		description = TextManager.getTextManager().GetText("Puzzle_Gnome02_Description");
	}
}

public class GnomePuzzle03 : PuzzleBase
{
	public GnomePuzzle03()
	{
		dungeon = new GnomePuzzleDungeon03();
		classChoice = typeof(ClassFighter);
		raceChoice = typeof(RaceGnome);
		name = TextManager.getTextManager().GetText("Puzzle_Gnome03_Name");
		description = TextManager.getTextManager().GetText("Puzzle_Gnome03_Description");
	}
}

public class GnomePuzzles : PuzzleBase
{


	/// <summary>
	/// The pack keeps a gold reward of 0 and leaves its dungeon null, and its children are listed
	/// in the order they are added.
	/// </summary>
	public GnomePuzzles()
	{
		puzzles.Add(new GnomePuzzle01());
		puzzles.Add(new GnomePuzzle02());
		puzzles.Add(new GnomePuzzle03());

		name = TextManager.getTextManager().GetText("Puzzle_GnomePack_Name");
		description = TextManager.getTextManager().GetText("Puzzle_GnomePack_Description");
		// Because an item is set, DoCompletion on the pack adds the item's type to the quest item
		// pool, puts the item in the loot and posts a gold event of 0.
		rewardItem = new SoulOrbItem();
	}
}
