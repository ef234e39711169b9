/*
 * Builds a fixed 7 by 7 room: Generate lets the base generator run, resets the inherited grid,
 * writes one flag to each of the 49 cells, and returns the start cell (3,1). The outer ring of
 * cells is Destructible and the 5 by 5 interior is Passable, apart from two Flyable cells at (2,5)
 * and (4,5).
 */
using UnityEngine;

public class NagaCommanderSetPieceGenerator : GeneratorBase
{
    #region Constructor

    public NagaCommanderSetPieceGenerator()
        : base()
    {

        // Seven by seven, so x and y both run 0 to 6; the 49 calls in Generate cover that range
        // exactly once each.
        xBlocks = 7;
        yBlocks = 7;
    }

    #endregion

    #region IGenerator

    public override GridPos Generate(GridLevel _gridLevel)
    {
        // Its result is replaced on the next line; only its effect on shared state matters, and
        // the code below uses the inherited gridLevel.
        GridPos startPos = base.Generate(_gridLevel);

        // Start at (3,1): the middle column and first interior row, next to the Destructible row
        // 0.
        startPos = new GridPos(3, 1);
        // Reset before any cell is written, so the room is laid onto the grid as ResetGrid leaves
        // it.
        gridLevel.ResetGrid();

        // Row 0 and row 6 are fully Destructible, and every row between them has Destructible
        // cells at x 0 and x 6, forming the wall ring.
        gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Passable);
        // Row 5 alternates: x 2 and x 4 are Flyable while x 1, 3 and 5 stay Passable, so Passable
        // cells still reach row 5 at three points, for example (3,4) to (3,5).
        gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Destructible);


        // Returns (3,1), not the base result.
        return startPos;
    }

    #endregion
}
