/*
 * Builds a fixed 11 by 11 board on a GridLevel and returns its entrance cell. Generate first runs
 * the base Generate with the level, then calls ResetGrid, then gives each of the 121 cells one
 * SetGridFlags call, row by row, and finally returns cell (5,1). The resulting layout is a
 * one-cell Destructible border around a 9 by 9 interior. The interior is Passable except for four
 * 2 by 2 Flyable patches, one near each corner. That leaves Passable lanes along the inside of the
 * border and a three-cell-wide Passable cross through the middle.
 */
using UnityEngine;

/// <summary>
/// Set-piece generator whose whole board comes from the literal coordinates in Generate, with no
/// randomness in this class.
/// </summary>
public class StrangePotionSetPieceGenerator : GeneratorBase
{
	// ################################################## CONSTRUCTORS ################################################## //
	public StrangePotionSetPieceGenerator()
	{
		// The board below writes x and y from 0 through 10, matching these 11 by 11 sizes;
		// changing either means rewriting the coordinate list so it still covers the whole area.
		this.xBlocks = 11;
		this.yBlocks = 11;
	}




	// ################################################## METHODS ################################################## //
	public override GridPos Generate(GridLevel _gridLevel)
	{
		// INTIALIZE
		GridPos entrance = base.Generate(_gridLevel);
		// The entrance is fixed at column 5, row 1: the middle column, one cell in from the y = 0
		// border row, on a cell the board below marks Passable; moving it means checking that the
		// new cell is also set Passable below.
		entrance = new GridPos(5,1);
		// This must come after base.Generate, because this.gridLevel, which this class never
		// assigns, is used from here on; running it once before any flag is set means nothing
		// ResetGrid does can overwrite the layout written below.
		this.gridLevel.ResetGrid();

		// ## BOARD CREATION - CHANGE THE BOARD BELOW ##
		this.gridLevel.SetGridFlags(new GridPos(0,0),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1,0),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(2,0),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(3,0),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(4,0),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(5,0),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(6,0),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(7,0),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(8,0),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(9,0),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(10,0),GridFlags.Destructible);
		// From row 1 to row 9, each row begins and ends with a Destructible cell at x = 0 and x =
		// 10, which closes the side walls; row 1 itself is Passable from x = 1 to 9, so the
		// entrance (5,1) has open neighbours on both sides.
		this.gridLevel.SetGridFlags(new GridPos(0,1),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1,1),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(2,1),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(3,1),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(4,1),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(5,1),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(6,1),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(7,1),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(8,1),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(9,1),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(10,1),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(0,2),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1,2),GridFlags.Passable);
		// In rows 2 and 3, x = 2–3 and x = 7–8 are Flyable, making the first two 2 by 2 patches; x
		// = 1, 4–6 and 9 stay Passable, so the vertical bar of the cross (x = 4 to 6) runs between
		// them.
		this.gridLevel.SetGridFlags(new GridPos(2,2),GridFlags.Flyable);
		this.gridLevel.SetGridFlags(new GridPos(3,2),GridFlags.Flyable);
		this.gridLevel.SetGridFlags(new GridPos(4,2),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(5,2),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(6,2),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(7,2),GridFlags.Flyable);
		this.gridLevel.SetGridFlags(new GridPos(8,2),GridFlags.Flyable);
		this.gridLevel.SetGridFlags(new GridPos(9,2),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(10,2),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(0,3),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1,3),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(2,3),GridFlags.Flyable);
		this.gridLevel.SetGridFlags(new GridPos(3,3),GridFlags.Flyable);
		this.gridLevel.SetGridFlags(new GridPos(4,3),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(5,3),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(6,3),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(7,3),GridFlags.Flyable);
		this.gridLevel.SetGridFlags(new GridPos(8,3),GridFlags.Flyable);
		this.gridLevel.SetGridFlags(new GridPos(9,3),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(10,3),GridFlags.Destructible);
		// Rows 4 to 6 are Passable across the whole interior, x = 1 to 9, forming the horizontal
		// bar of the cross between the upper and lower Flyable patches.
		this.gridLevel.SetGridFlags(new GridPos(0,4),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1,4),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(2,4),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(3,4),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(4,4),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(5,4),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(6,4),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(7,4),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(8,4),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(9,4),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(10,4),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(0,5),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1,5),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(2,5),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(3,5),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(4,5),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(5,5),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(6,5),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(7,5),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(8,5),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(9,5),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(10,5),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(0,6),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1,6),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(2,6),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(3,6),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(4,6),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(5,6),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(6,6),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(7,6),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(8,6),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(9,6),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(10,6),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(0,7),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1,7),GridFlags.Passable);
		// Rows 7 and 8 repeat the Flyable layout of rows 2 and 3, so the four patches sit
		// symmetrically, mirrored across row 5 and across column 5.
		this.gridLevel.SetGridFlags(new GridPos(2,7),GridFlags.Flyable);
		this.gridLevel.SetGridFlags(new GridPos(3,7),GridFlags.Flyable);
		this.gridLevel.SetGridFlags(new GridPos(4,7),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(5,7),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(6,7),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(7,7),GridFlags.Flyable);
		this.gridLevel.SetGridFlags(new GridPos(8,7),GridFlags.Flyable);
		this.gridLevel.SetGridFlags(new GridPos(9,7),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(10,7),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(0,8),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1,8),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(2,8),GridFlags.Flyable);
		this.gridLevel.SetGridFlags(new GridPos(3,8),GridFlags.Flyable);
		this.gridLevel.SetGridFlags(new GridPos(4,8),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(5,8),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(6,8),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(7,8),GridFlags.Flyable);
		this.gridLevel.SetGridFlags(new GridPos(8,8),GridFlags.Flyable);
		this.gridLevel.SetGridFlags(new GridPos(9,8),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(10,8),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(0,9),GridFlags.Destructible);
		// Row 9 is fully Passable inside the walls, matching row 1.
		this.gridLevel.SetGridFlags(new GridPos(1,9),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(2,9),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(3,9),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(4,9),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(5,9),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(6,9),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(7,9),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(8,9),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(9,9),GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(10,9),GridFlags.Destructible);
		// Row y = 10 closes the border; with it, the 121 calls above set every cell of the 11 by
		// 11 board exactly once.
		this.gridLevel.SetGridFlags(new GridPos(0,10),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1,10),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(2,10),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(3,10),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(4,10),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(5,10),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(6,10),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(7,10),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(8,10),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(9,10),GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(10,10),GridFlags.Destructible);

		//	RETURN THE ENTRANCE
		return entrance;
	}
}
