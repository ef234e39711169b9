/// <summary>
/// Writes a fixed 11 by 11 layout into the GridLevel, with no randomness. A frame of Passable cells
/// surrounds a stepped ring of 45 Destructible cells. The ring encloses a 3 by 3 Passable pocket at
/// x 4 to 6, y 4 to 6. A one-cell Passable channel at x = 5 runs from the pocket down to the fully
/// open bottom row. The returned start (0, 10) sits on that bottom row, so the pocket can be
/// reached without destroying anything.
/// </summary>
public class KnowledgeGroveSetPieceGenerator : GeneratorBase
{
    public KnowledgeGroveSetPieceGenerator()
    {
        // Each row below issues one SetGridFlags call per x from 0 to 10, so these sizes must stay
        // at 11 or the hard-coded coordinates fall outside or leave cells unset.
        this.xBlocks = 11;
        this.yBlocks = 11;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        GridPos result = base.Generate(_gridLevel);
        // The value from base.Generate is replaced by the bottom-left corner, which lies on the
        // all-Passable row y = 10.
        result = new GridPos(0, 10);
        // Clears the grid before any flag is set, so nothing left over from an earlier layout
        // remains in the 121 cells written below.
        this.gridLevel.ResetGrid();
        // Row y = 0 is Passable across all eleven cells, forming the top edge of the outer frame.
        gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 0), GridFlags.Passable);
        // Row y = 1 begins the ring: x 4 to 6 are Destructible, and the rest are Passable.
        gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 1), GridFlags.Passable);
        // Row y = 2 widens the ring to x 3 to 7, five Destructible cells.
        gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 2), GridFlags.Passable);
        // Row y = 3 widens it again to x 2 to 8, seven Destructible cells, with only x 0, 1, 9 and
        // 10 Passable.
        gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 3), GridFlags.Passable);
        // Rows y = 4 to 6 share one pattern: Destructible blocks at x 1 to 3 and x 7 to 9, the
        // Passable pocket at x 4 to 6, and Passable edge cells at x 0 and x 10.
        gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10, 6), GridFlags.Passable);
        // Row y = 7 opens x = 5 to start the channel below the pocket, with Destructible cells at
        // x 2 to 4 and x 6 to 8, and x 1 Passable.
        gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 7), GridFlags.Passable);
        // Row y = 8 narrows the ring to x 3 to 4 and x 6 to 7 around the channel at x = 5, with x
        // 0 to 2 and x 8 to 10 Passable.
        gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 8), GridFlags.Passable);
        // Row y = 9 keeps only x 4 and x 6 Destructible, so the channel at x = 5 joins the open
        // row below.
        gridLevel.SetGridFlags(new GridPos(0, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 9), GridFlags.Passable);
        // Row y = 10 is Passable across all eleven cells and holds the returned start at x = 0.
        gridLevel.SetGridFlags(new GridPos(0, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 10), GridFlags.Passable);

        // Returns (0, 10) unchanged; the channel gives it a Passable route into the centre pocket.
        return result;
    }
}
