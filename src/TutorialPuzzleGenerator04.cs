/*
 * Builds a fixed 8 by 8 tutorial grid by hand. Generate calls the base Generate, clears the level
 * with ResetGrid and writes one GridFlags value to each of the 64 cells, one call per cell. It
 * then returns a hard-coded entry cell instead of the one the base produced. The writes go through
 * the inherited gridLevel field, not the _gridLevel parameter.
 */
using UnityEngine;

public class TutorialPuzzleGenerator04 : GeneratorBase
{
	public TutorialPuzzleGenerator04():base()
	{
		// The writes below cover x and y from 0 to 7, matching these 8 by 8 block counts. Changing
		// either count without changing the writes leaves cells unset or out of range.
		xBlocks = 8;
		yBlocks = 8;
	}
	
	public override GridPos Generate(GridLevel _gridLevel)
	{
		// The base result is kept only until the next line overwrites it, but the call itself
		// still runs before the grid is reset.
		GridPos entry = base.Generate(_gridLevel);
		
		// Entry (6,0) lies in column x=6, and every cell of that column, from (6,0) to (6,7), is
		// set Passable below.
		entry = new GridPos(6, 0);
		
		// The reset comes before the writes, so every cell ends with exactly the flag written for
		// it here.
		gridLevel.ResetGrid();
		// Rows y=0 to 2 have a Destructible block at x 0..4, a Flyable column at x=5 and x=7, and
		// the Passable entry column at x=6.
		gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Destructible);
		// (2,1) is a single Passable cell enclosed by Destructible cells (2,0), (2,2), (1,1) and
		// (3,1). Reaching it requires breaking one of them.
		gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 1), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 2), GridFlags.Flyable);
		// Rows y=3 to 5 are fully Passable, so every cell in them connects to the entry column.
		gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 5), GridFlags.Passable);
		// Row y=6 is Destructible except (6,6), which keeps the entry column open.
		gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Destructible);
		// (3,7) to (6,7) form a Passable strip reached through (6,6). The corners (0..2,7) and
		// (7,7) stay Destructible.
		gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 7), GridFlags.Destructible);
		
		return entry;
	}
}
