/*
 * Lays out a 5 by 15 grid as a straight corridor three cells wide and returns the cell (2, 0) at
 * its row 0 end.
 */
using UnityEngine;

public class NamtarPitGenerator01 : GeneratorBase
{
    public NamtarPitGenerator01()
    {
        xBlocks = 5;
        yBlocks = 15;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        GridPos retVal = base.Generate(_gridLevel);

        retVal = new GridPos(2, 0);

        gridLevel.ResetGrid();

        // The bounds 1 and xBlocks-1 skip edge columns 0 and 4, which keep their reset state.
        for(int i = 1; i < xBlocks-1; i++)
        {
            for(int j = 0; j < yBlocks; j++)
            {
                gridLevel.SetGridFlags(new GridPos(i, j), GridFlags.Passable);
            }
        }

        return retVal;
    }
}
