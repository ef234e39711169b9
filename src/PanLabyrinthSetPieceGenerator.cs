/// <summary>
/// Lays out a fixed 9 by 9 maze of Passable and Destructible cells and returns (4, 8) as the start
/// position. Generate calls the base with the level, drops the position it returns, resets the
/// inherited gridLevel and then writes one of those two flags to each of the 81 cells, row by row.
/// The 49 Passable cells form one group linked by shared sides, so each can be reached from the
/// start in side steps over Passable cells. The 32 Destructible cells form the walls.
/// </summary>
public class PanLabyrinthSetPieceGenerator : GeneratorBase
{
    public PanLabyrinthSetPieceGenerator()
    {
        // 9 by 9 matches the cell list, whose coordinates run 0 to 8, so the size and the list
        // must change together.
        xBlocks = 9;
        yBlocks = 9;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        // The returned position is discarded when start is reassigned in the next statement.
        GridPos start = base.Generate(_gridLevel);

        // (4, 8) is Passable in the bottom row. Column 4 is Passable from row 8 up to row 3, a
        // straight run of five steps from the start to the open row 3.
        start = new GridPos(4, 8);

        gridLevel.ResetGrid();
        // Row 0 has a Passable run of three at each end, split by Destructible (3, 0) to (5, 0).
        // The left run connects down columns 0 and 2, the right run down columns 6 and 8.
        gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 3), GridFlags.Passable);
        // Row 4 is a wall in which only (4, 4) and (7, 4) are Passable, so every path between rows
        // 0 to 3 and rows 5 to 8 passes through one of these two cells.
        gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Destructible);
        // (7, 4) is the second gap, linking (7, 3) above to (7, 5) below; (6, 4) and (8, 4) beside
        // it are Destructible.
        gridLevel.SetGridFlags(new GridPos(7, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable);
        // Row 5 is Passable from 0 to 7 and spreads the start's column sideways. Destructible (8,
        // 5) closes its right end, so (8, 6) is reached through (7, 5) and (7, 6).
        gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 6), GridFlags.Passable);
        // (0, 7) and (1, 7) are the only way into (1, 8), since (0, 8) and (2, 8) beside it are
        // Destructible.
        gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 8), GridFlags.Passable);
        return start;
    }
}
