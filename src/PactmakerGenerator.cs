/*
 * Fills a grid of caller-chosen size with passable cells, then overlays a 3 by 3 block at x and y
 * 8 to 10 as passable with the effect flag. It logs once per call and returns (9, 0).
 */
using UnityEngine;

public class PactmakerGenerator : GeneratorBase
{
    public PactmakerGenerator(int _xBlocks, int _yBlocks)
    {
        xBlocks = _xBlocks;
        yBlocks = _yBlocks;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        GridPos retVal = base.Generate(_gridLevel);

        retVal = new GridPos(9, 0);
        Debug.Log("STARTED GENERATING");
        gridLevel.ResetGrid();

        for (int i = 0; i < xBlocks; i++)
        {
            for (int j = 0; j < yBlocks; j++)
            {
                GridPos pos = new GridPos(i, j);

                // Sets all values on the grid level to be passable by default
                gridLevel.SetGridFlags(pos, GridFlags.Passable);
            }
        }

        // The block's centre is (9, 9); it lies within the filled area only when both dimensions
        // are at least 11.
        for(int i = 8; i < 11; i++)
        {
            for(int j = 8; j < 11; j++)
            {
                GridPos pos = new GridPos(i, j);
                gridLevel.SetGridFlags(pos, GridFlags.Passable | GridFlags.Effect);
            }
        }

        return retVal;
    }
}
