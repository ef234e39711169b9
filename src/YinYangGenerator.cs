/*
 * Writes a hard-coded 11 by 11 layout. After the base Generate call and a grid reset, each cell
 * receives exactly one named flag, row by row from y = 0 to y = 10, and the start is fixed at (5,
 * 5). The table holds 53 Flyable, 40 Destructible, 15 Passable and 13 All cells. Column x = 10 and
 * row y = 10 are Flyable apart from the All corner at (0, 10), and the Passable cells sit in short
 * separate runs rather than one connected chain.
 */
using UnityEngine;

public class YinYangGenerator : GeneratorBase
{
    /// <summary>
    /// These 11 by 11 block counts match the hard-coded coordinates 0 to 10 in Generate, so
    /// changing one without the other puts the table and the grid size out of step.
    /// </summary>
    public YinYangGenerator() : base()
    {
        xBlocks = 11;
        yBlocks = 11;
    }
    
    public override GridPos Generate(GridLevel _gridLevel)
    {
        // The base result is replaced by (5, 5), which the table sets Passable. The writes below
        // go through the inherited gridLevel field, not the _gridLevel parameter.
        GridPos starting = base.Generate(_gridLevel);
        starting = new GridPos(5, 5);
        
        // Reset Grid to ensure fresh start
        gridLevel.ResetGrid();

        // Row 0 is mostly Destructible, with All at x = 1, 4 and 6 and a Flyable cell at x = 10.
        gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.All);
        gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.All);
        gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.All);
        gridLevel.SetGridFlags(new GridPos(7, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10, 0), GridFlags.Flyable);
        // Row 1 has a Flyable run from x = 4 to 6 and All at x = 7, and it begins the Passable
        // column at x = 9.
        gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7, 1), GridFlags.All);
        gridLevel.SetGridFlags(new GridPos(8, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 1), GridFlags.Flyable);
        // Row 2 sets All at x = 0 and Flyable from x = 2 to 7 between Destructible cells at x = 1
        // and 8, and it continues the Passable column.
        gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.All);
        gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 2), GridFlags.Flyable);
        // Row 3 breaks its Flyable span with a Destructible cell at x = 6 and continues the
        // Passable column at x = 9.
        gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(9, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 3), GridFlags.Flyable);
        // Row 4 ends the x = 9 Passable column after four cells, y = 1 to 4, and adds a Passable
        // pair at x = 3 and 4.
        gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(9, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 4), GridFlags.Flyable);
        // Row 5 is the middle row: besides the start (5, 5), it has Passable cells at x = 2 and 8,
        // an All cell at x = 3 and Destructible cells at x = 4 and 9.
        gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.All);
        gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Destructible);
        // The start's four orthogonal neighbours are (4, 5) Destructible, (6, 5) Flyable, (5, 4)
        // Flyable and (5, 6) All, so no other Passable cell borders it.
        gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10, 5), GridFlags.Flyable);
        // Row 6 begins a Passable column at x = 1 that runs to y = 9, and it sets a Passable pair
        // at x = 6 and 7 between All cells at x = 5 and 8.
        gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.All);
        gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 6), GridFlags.All);
        gridLevel.SetGridFlags(new GridPos(9, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10, 6), GridFlags.Flyable);
        // Row 7 places All at x = 0, 6 and 8, and the Passable column continues at x = 1.
        gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.All);
        gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 7), GridFlags.All);
        gridLevel.SetGridFlags(new GridPos(7, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 7), GridFlags.All);
        gridLevel.SetGridFlags(new GridPos(9, 7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(10, 7), GridFlags.Flyable);
        // Row 8 has a Destructible band from x = 3 to 8, with Flyable cells on either side and the
        // Passable column at x = 1.
        gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(10, 8), GridFlags.Flyable);
        // Row 9 ends the x = 1 Passable column at (1, 9) and has a single All cell at x = 6.
        gridLevel.SetGridFlags(new GridPos(0, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 9), GridFlags.All);
        gridLevel.SetGridFlags(new GridPos(7, 9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(9, 9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(10, 9), GridFlags.Flyable);
        // Row 10 is the last row: All at the corner x = 0 and Flyable everywhere else.
        gridLevel.SetGridFlags(new GridPos(0, 10), GridFlags.All);
        gridLevel.SetGridFlags(new GridPos(1, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(9, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(10, 10), GridFlags.Flyable);

        return starting;
    }
}
