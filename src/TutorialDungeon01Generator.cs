/*
 * Builds a fixed 20 by 20 tutorial layout: after the base generation runs, the grid is reset and
 * hand-placed cells are marked passable in labelled stretches, and the fixed cell (1, 10) is
 * returned as the exit position.
 */
using UnityEngine;

public class TutorialDungeon01Generator : GeneratorBase
{
	public TutorialDungeon01Generator()
	{
		xBlocks = 20;
		yBlocks = 20;
	}

	public override GridPos Generate(GridLevel _gridLevel)
	{
		// Only the side effects of the base call are kept, because its returned position is
		// overwritten on the next line. The rest of the method writes through the inherited
		// gridLevel rather than the _gridLevel argument.
		GridPos exitPos = base.Generate(_gridLevel);
		exitPos = new GridPos(1, 10);
		// ResetGrid runs after the base call and before any cell is marked, so every SetGridFlags
		// below applies to the grid in its reset state.
		gridLevel.ResetGrid();
		
		//Path to potion
		gridLevel.SetGridFlags(new GridPos( 1, 10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 2, 10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 3, 10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 4, 10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 5, 10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 6, 10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 7, 10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 8, 10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 9, 10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(10, 10), GridFlags.Passable);

		//Path to goblin
		gridLevel.SetGridFlags(new GridPos(11,  9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(12, 10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(13, 10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(13,  9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(13,  8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(13,  7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(13,  6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(13,  5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(13,  4), GridFlags.Passable);

		//Path back to exit
		gridLevel.SetGridFlags(new GridPos(12,  4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(11,  4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(10,  4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos( 9,  4), GridFlags.Passable);

		//Path to supershot
		gridLevel.SetGridFlags(new GridPos(13, 11), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(13, 12), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(13, 13), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(13, 14), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(13, 15), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(13, 16), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(14, 16), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(15, 16), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(16, 16), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(17, 16), GridFlags.Passable);

		return exitPos;
	}

}
