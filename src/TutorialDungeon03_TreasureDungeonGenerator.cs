/// <summary>
/// Builds a fixed 10 by 10 layout: a passable 4 by 4 block plus one passable cell just outside each
/// side of it, returning (5, 5) as the exit.
/// </summary>
public class TutorialDungeon03_TreasureDungeonGenerator : GeneratorBase 
{
	public TutorialDungeon03_TreasureDungeonGenerator()
	{
		xBlocks = 10;
		yBlocks = 10;
	}
	
	public override GridPos Generate(GridLevel _gridLevel)
	{
		GridPos exitPos = base.Generate(_gridLevel);
		exitPos = new GridPos(5,5);
		gridLevel.ResetGrid();

		// x and y each run from 3 to 6 inclusive, marking 16 cells.
		for (int i = 3; i <= 6; i++)
			for (int j = 3; j <= 6; j++)
				gridLevel.SetGridFlags(new GridPos(i, j), GridFlags.Passable);

		gridLevel.SetGridFlags(new GridPos(5,7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7,5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,5), GridFlags.Passable);
				
		return exitPos;
	}
}
