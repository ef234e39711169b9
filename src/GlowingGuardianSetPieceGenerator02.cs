/// <summary>
/// Builds a fixed 11 by 11 set piece that is mirror-symmetric left to right and top to bottom.
/// Generate calls the base Generate and ResetGrid, writes each of the 121 cells once in row order
/// and returns (5,0). The centre column x 5 is Passable for its full height: three cells wide at y
/// 0..2 and y 8..10, and one cell wide at y 3..7. A walkable chamber on each side at y 4..6 is
/// fenced from that column by Indestructible cells. Small Destructible pockets sit beside each
/// walkable area, backed by Indestructible cells.
/// </summary>
public class GlowingGuardianSetPieceGenerator02 : GeneratorBase 
{
	public GlowingGuardianSetPieceGenerator02()
	{
		// 11 by 11 gives x and y from 0 to 10, so cell (x, y) always carries the same flag as (10
		// - x, y) and (x, 10 - y).
		xBlocks = 11;
		yBlocks = 11;
	}
	
	public override GridPos Generate(GridLevel _gridLevel)
	{
		GridPos returnPos = base.Generate(_gridLevel);
		
		// (5,0) is the middle of the lowest row, inside the three-wide walkable room at y 0..2.
		// Its mirror (5,10) is the matching cell of the room at the far end.
		returnPos = new GridPos(5, 0);
		
		gridLevel.ResetGrid();
		
		// Row y 0 has Indestructible cells at x 0,1 and 9,10, Destructible cells at x 2,3 and 7,8,
		// and Passable cells at x 4..6. The Destructible cells (2,0), (3,0) and (3,1) touch
		// Passable cells only in this room; every other neighbour is Indestructible, so they form
		// a closed pocket.
		gridLevel.SetGridFlags(new GridPos(0,0), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(1,0), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(2,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4,0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(9,0), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(10,0), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(0,1), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(1,1), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(2,1), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(3,1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4,1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7,1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8,1), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(9,1), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(10,1), GridFlags.Indestructible);
		// From y 2 the room is closed on both sides by Indestructible cells at x 3 and x 7. The
		// Destructible cells (0,2) and (10,2) join the pockets beside the side chambers, not this
		// room.
		gridLevel.SetGridFlags(new GridPos(0,2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,2), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(2,2), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(3,2), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(4,2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7,2), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(8,2), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(9,2), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(10,2), GridFlags.Destructible);
		// Row y 3 narrows the walkable area to (5,3) alone, with Indestructible cells at x 2..4
		// and x 6..8 on either side. Rows y 3 to 7 keep that one-cell width in the centre.
		gridLevel.SetGridFlags(new GridPos(0,3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2,3), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(3,3), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(4,3), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(5,3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,3), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(7,3), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(8,3), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(9,3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(10,3), GridFlags.Destructible);
		// Rows y 4 to 6 hold the side chambers: x 0..2 on all three rows plus (3,5) on the left,
		// and x 8..10 plus (7,5) on the right. Every chamber cell that borders the centre area
		// borders an Indestructible cell instead, so no side-by-side chain of Passable or
		// Destructible cells joins a chamber to column x 5.
		gridLevel.SetGridFlags(new GridPos(0,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,4), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(4,4), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(5,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,4), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(7,4), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(8,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(9,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(10,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(0,5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1,5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,5), GridFlags.Passable);
		// On this row, (4,5) and (6,5) are the only cells between the chambers' inner cells (3,5)
		// and (7,5) and the centre cell (5,5). These two Indestructible cells alone keep the
		// chambers apart from the column here.
		gridLevel.SetGridFlags(new GridPos(4,5), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(5,5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,5), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(7,5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8,5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(9,5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(10,5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(0,6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1,6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,6), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(4,6), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(5,6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,6), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(7,6), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(8,6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(9,6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(10,6), GridFlags.Passable);
		// Rows y 7 to 10 mirror rows y 3 to 0; for example, row 7 equals row 3 and row 10 equals
		// row 0. This gives the far room at x 4..6, y 8..10 the same walls and Destructible
		// pockets as the near one.
		gridLevel.SetGridFlags(new GridPos(0,7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2,7), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(3,7), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(4,7), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(5,7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,7), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(7,7), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(8,7), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(9,7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(10,7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0,8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,8), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(2,8), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(3,8), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(4,8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7,8), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(8,8), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(9,8), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(10,8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0,9), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(1,9), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(2,9), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(3,9), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4,9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7,9), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8,9), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(9,9), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(10,9), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(0,10), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(1,10), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(2,10), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3,10), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4,10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7,10), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8,10), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(9,10), GridFlags.Indestructible);
		gridLevel.SetGridFlags(new GridPos(10,10), GridFlags.Indestructible);

		// The layout and the returned (5,0) are the same on every call, since no value here is
		// computed from input.
		return returnPos;
	}
}
