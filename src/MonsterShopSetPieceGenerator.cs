/// <summary>
/// Fills a fixed 5 by 5 grid cell by cell and returns (2, 3) as the start position. Generate calls
/// the base with the level and discards the position it returns. It then resets the inherited
/// gridLevel and sets flags on each of the 25 cells exactly once, row by row. The start lies in a
/// four-cell Passable group, (2, 3) plus (1, 2) to (3, 2), surrounded by Flyable cells. Above the
/// group's middle sits one Destructible, DestructOnEnter cell at (2, 1), and the corners are
/// Destructible.
/// </summary>
public class MonsterShopSetPieceGenerator : GeneratorBase
{
    public MonsterShopSetPieceGenerator()
    {
        // The 5 by 5 size matches the cell list in Generate, whose coordinates run 0 to 4 on both
        // axes, so the two must change together.
        xBlocks = 5;
        yBlocks = 5;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        GridPos start = base.Generate(_gridLevel);

        // This replaces the base result, so the returned start never depends on it.
        start = new GridPos(2, 3);

        gridLevel.ResetGrid();
        gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Destructible | GridFlags.DestructOnEnter);
        gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Destructible);
        return start;
    }
}
