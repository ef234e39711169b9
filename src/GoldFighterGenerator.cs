/*
 * Builds one fixed 12 by 12 arena and returns the entrance (5, 5) in its walkable middle. The
 * constructor sets the generator's size to 12 by 12. Generate calls the base to store the level,
 * resets it, then assigns flags to all 144 tiles row by row from y = 0 to y = 11. The layout is
 * mirrored on both axes: each row reads the same from either end, and rows 8 to 11 repeat rows 3
 * to 0.
 */
using UnityEngine;

/// <summary>
/// Fixed 12x12 arena: a ring of open air around the edge with walkable corners, pillars
/// near each corner, and a walkable middle enclosed by breakable blocks.
/// </summary>
public class GoldFighterGenerator : GeneratorBase
{
    /// <summary>
    /// Flag combination used for the four pillar tiles.
    /// </summary>
    private const GridFlags PillarFlags = GridFlags.Passable | GridFlags.Flyable | GridFlags.Occupied;

    /// <summary>
    /// Sets the size to match the arena, but Generate below writes x and y from 0 to 11 directly
    /// and never reads these fields.
    /// </summary>
    public GoldFighterGenerator()
        : base ()
    {
        xBlocks = 12;
        yBlocks = 12;
    }

    /// <summary>
    /// Nothing here is random, so every call builds the same layout and returns (5, 5).
    /// </summary>
    public override GridPos Generate(GridLevel _gridLevel)
    {
        // The base call is what assigns gridLevel, which every following line uses; its (-1, -1)
        // result is discarded on the next line.
        GridPos entrance = base.Generate(_gridLevel);
        // (5, 5) is one of the four central tiles, x and y 5 to 6, and is set Passable in row 5
        // below.
        entrance = new GridPos(5, 5);

        // Every tile is assigned explicitly below, so the layout doesn't depend on the flags
        // ResetGrid leaves behind.
        gridLevel.ResetGrid();
        // Row 0: the two corners are Passable and the ten tiles between them Flyable, forming one
        // side of the open ring.
        gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(9, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(10, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(11, 0), GridFlags.Passable);
        // Row 1: pillars at x = 1 and x = 10, each with Flyable tiles on both sides, and the
        // straight edge of the breakable wall from x = 3 to x = 8, six tiles.
        gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Flyable);
        // Pillars are the only tiles here given more than one flag: Passable, Flyable and Occupied
        // together.
        gridLevel.SetGridFlags(new GridPos(1, 1), PillarFlags);
        gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(10, 1), PillarFlags);
        gridLevel.SetGridFlags(new GridPos(11, 1), GridFlags.Flyable);
        // Row 2: the wall steps outward to x = 2..3 and x = 8..9, and the walkable middle begins
        // with four tiles at x = 4..7.
        gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(11, 2), GridFlags.Flyable);
        // Row 3: wall tiles at x = 1..2 and x = 9..10 with six walkable tiles at x = 3..8; with
        // rows 1 and 2 this cuts the wall's corners diagonally.
        gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(11, 3), GridFlags.Flyable);
        // Rows 4 to 7 are identical: one breakable tile at x = 1 and one at x = 10, with eight
        // walkable tiles at x = 2..9 between them, the widest part of the middle.
        gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(11, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(11, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(11, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(11, 7), GridFlags.Flyable);
        // Row 8 repeats row 3, starting the wall's mirrored far side.
        gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(11, 8), GridFlags.Flyable);
        // Row 9 repeats row 2.
        gridLevel.SetGridFlags(new GridPos(0, 9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10, 9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(11, 9), GridFlags.Flyable);
        // Row 10 repeats row 1, placing the second pair of pillars at (1, 10) and (10, 10).
        gridLevel.SetGridFlags(new GridPos(0, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 10), PillarFlags);
        gridLevel.SetGridFlags(new GridPos(2, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(10, 10), PillarFlags);
        gridLevel.SetGridFlags(new GridPos(11, 10), GridFlags.Flyable);
        // Row 11 repeats row 0: Passable corners at (0, 11) and (11, 11) with Flyable tiles
        // between.
        gridLevel.SetGridFlags(new GridPos(0, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5, 11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7, 11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(9, 11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(10, 11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(11, 11), GridFlags.Passable);

        // Tallying the rows gives 52 walkable middle tiles (4 + 6 + 8 × 4 + 6 + 4), 36 breakable
        // wall tiles, 48 Flyable ring tiles, 4 pillars and 4 Passable corners: 144 in all.
        return entrance;
    }
}
