/*
 * Builds a 5 by 5 board where only six cells are flagged Passable after ResetGrid, and returns
 * (1,3), one of them, as the entrance; the other 19 cells keep whatever state ResetGrid leaves.
 */
using UnityEngine;

public class SubStarter02Generator : GeneratorBase
{
	// ################################################## CONSTRUCTORS ################################################## //
	public SubStarter02Generator()
	{
		this.xBlocks = 5;
		this.yBlocks = 5;
	}




	// ################################################## METHODS ################################################## //
	public override GridPos Generate(GridLevel _gridLevel)
	{
		// INTIALIZE
		GridPos entrance = base.Generate(_gridLevel);
		// From (1,3), the Passable cells run to (1,1) along x = 1 and to (3,3) along y = 3; (3,1)
		// shares no edge with any of them.
		entrance = new GridPos(1,3);
		this.gridLevel.ResetGrid();

		// ## BOARD CREATION - CHANGE THE BOARD BELOW ##
		this.gridLevel.SetGridFlags(new GridPos(1,1),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(1,2),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(1,3),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(2,3),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(3,3),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(3,1),GridFlags.Passable);

		//	RETURN THE ENTRANCE
		return entrance;
	}
}
