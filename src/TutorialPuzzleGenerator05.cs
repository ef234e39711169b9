/*
 * Builds a fixed 5 by 5 tutorial grid. It runs the base Generate, resets the level, writes a flag
 * to each of the 25 cells and returns a hard-coded entry instead of the base result.
 */
using UnityEngine;

public class TutorialPuzzleGenerator05 : GeneratorBase
{
	public TutorialPuzzleGenerator05():base()
	{
		xBlocks = 5;
		yBlocks = 5;
	}
	
	public override GridPos Generate(GridLevel _gridLevel)
	{
		GridPos entry = base.Generate(_gridLevel);
		
		// Trace from the entry (4,4): row 4 is Passable to (0,4), then (0,3) and (0,2) lead up to
		// the fully Passable rows 0 and 1.
		entry = new GridPos(4, 4);
		
		gridLevel.ResetGrid();
		gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Passable);
		// Row 2 is Destructible from x=1 to 4, so column x=0 is the only open route between the
		// top and bottom halves.
		gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Destructible);
		// (2,3) is Passable but has Destructible cells on three sides, (1,3), (3,3) and (2,2). It
		// opens only onto (2,4) below.
		gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);
		
		return entry;
	}
}
