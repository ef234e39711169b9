// ----------
// CLASS: MysteraTempleSetPieceGenerator
// ----------
public class MysteraTempleSetPieceGenerator : GeneratorBase
{
    // One string per row (y), one character per column (x):
    // 'F' = Flyable, 'P' = Passable, 'D' = Destructible
    private static readonly string[] layout = new string[]
    {
        "FFFFFFPPPFFFFFF",
        "FFFFFFPPPFFFFFF",
        "FFFFFFPPPFFFFFF",
        "FFFFFFFPFFFFFFF",
        "FFFFFFDPDFFFFFF",
        "FFFFFFFPFFFFFFF",
        "FFFFFFDPDFFFFFF",
        "FFFFFFFPFFFFFFF",
        "FFFFFFDPDFFFFFF",
        "FFFFFDFPFDFFFFF",
        "FFFFFFPPPFFFFFF",
        "FFFFDPPPPPDFFFF",
        "FFFFFFPPPFFFFFF",
        "FFFFFDFPFDFFFFF",
        "FFFFFFFDFFFFFFF",
        "FFFFFFFFFFFFFFF"
    };

    /// <summary>
    /// The block counts set here match the layout table: each row string is 15 characters wide and
    /// there are 16 rows.
    /// </summary>
    public MysteraTempleSetPieceGenerator()
        : base()
    {
        xBlocks = 15;
        yBlocks = 16;
    }

    /// <summary>
    /// Cells are written straight from the layout, using x as the column within a row string and y
    /// as the row index.
    /// </summary>
    public override GridPos Generate(GridLevel _gridLevel)
    {
        GridPos startPos = base.Generate(_gridLevel);
        // The position returned by the base call is replaced by column 7, row 1, the middle of the
        // three-wide passable opening at the top.
        startPos = new GridPos(7, 1);
        gridLevel.ResetGrid();

        for (int y = 0; y < layout.Length; y++)
        {
            string row = layout[y];
            for (int x = 0; x < row.Length; x++)
            {
                // Each cell gets one flag value from its character; for example, in row 11, x=4
                // becomes Destructible and x=5 through 9 become Passable.
                gridLevel.SetGridFlags(new GridPos(x, y), FlagsForCell(row[x]));
            }
        }

        return startPos;
    }

    private static GridFlags FlagsForCell(char cell)
    {
        switch (cell)
        {
            case 'P':
                return GridFlags.Passable;
            case 'D':
                return GridFlags.Destructible;
            // Any character other than 'P' or 'D', including 'F', maps to Flyable.
            default:
                return GridFlags.Flyable;
        }
    }
}
