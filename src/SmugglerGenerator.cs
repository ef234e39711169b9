/*
 * Makes the inner 4 by 4 cells of a 6 by 6 grid passable, then marks that square's four corners
 * destructible. It returns the position from base.Generate unchanged.
 */
using UnityEngine;

public class SmugglerGenerator : GeneratorBase
{
    public SmugglerGenerator()
    {
        xBlocks = 6;
        yBlocks = 6;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        GridPos retVal = base.Generate(_gridLevel);

        gridLevel.ResetGrid();

        for(int i = 1; i < 5; i++)
        {
            for(int j = 1; j < 5; j++)
            {
                gridLevel.SetGridFlags(new GridPos(i, j), GridFlags.Passable);
            }
        }

        // These corner writes run after the loop, so they are the last writes to cells it already
        // set.
        gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Destructible);

        return retVal;
    }
}
