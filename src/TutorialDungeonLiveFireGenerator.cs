/*
 * Fills a level with one fixed 20 by 20 layout of cell flags: the constructor sets the grid size,
 * and Generate writes the cells and returns a spawn cell. Generate runs the base Generate first.
 * It then calls ResetGrid and gives every one of the 400 cells exactly one SetGridFlags call with
 * a literal coordinate and flag value. Last, it returns the literal spawn cell (10,9). No value in
 * the body is computed, so the layout only fits the 20 by 20 size set in the constructor.
 */
using UnityEngine;

/// <summary>
/// Declares no fields of its own; xBlocks, yBlocks, gridLevel and the base Generate it relies on
/// all come from GeneratorBase.
/// </summary>
public class TutorialDungeonLiveFireGenerator  : GeneratorBase
{
	/// <summary>
	/// Sets the grid size before any Generate call, and the literal coordinates in Generate depend
	/// on it.
	/// </summary>
	public TutorialDungeonLiveFireGenerator()
	{
        // Both sizes must stay 20, because Generate writes coordinates 0 to 19 on each axis. A
        // smaller value puts some of those writes past the grid edge, and a larger one leaves the
        // extra cells untouched by this layout.
        xBlocks = 20;
        yBlocks = 20;
	}

    /// <summary>
    /// Passes _gridLevel on only to base.Generate, and every later cell write goes through the
    /// inherited gridLevel field, so that field must refer to the level being filled once the base
    /// call returns. The returned GridPos never depends on the input.
    /// </summary>
    public override GridPos Generate(GridLevel _gridLevel)
    {
        // The base result is kept only until the next line overwrites it, so this call matters
        // only for its side effects. Any cell writes it makes come before ResetGrid and the layout
        // below.
        GridPos spawnPoint = base.Generate(_gridLevel);
        // The spawn cell is a literal and is not derived from the layout. The block for y=9 writes
        // (10,9) as Passable, so keep the two in step when either changes.
        spawnPoint = new GridPos(10,9);
        // Resetting before the first SetGridFlags call means the layout lands on the reset grid
        // rather than on whatever gridLevel held on entry.
        gridLevel.ResetGrid();
        // In these comments x is the first GridPos argument and y the second. The writes come in
        // 20 blocks of 20 calls, one block per y from 19 down to 0, with x running 0 to 19 inside
        // each block, so each of the 400 cells is written exactly once. For y=19, Passable is at x
        // 4 to 10, 12 to 13 and 16 to 17, and Destructible is at x 0 to 3, 11, 14, 15, 18 and 19.
        gridLevel.SetGridFlags(new GridPos(0,19), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1,19), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2,19), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3,19), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4,19), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,19), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6,19), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7,19), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8,19), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9,19), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10,19), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11,19), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12,19), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13,19), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(14,19), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(15,19), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(16,19), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(17,19), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(18,19), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(19,19), GridFlags.Destructible);
        // For y=18, Passable is at x 2 to 10, 12 and 15 to 18, and Destructible is at x 0, 1, 11,
        // 13, 14 and 19.
        gridLevel.SetGridFlags(new GridPos(0,18), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1,18), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2,18), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3,18), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4,18), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,18), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6,18), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7,18), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8,18), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9,18), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10,18), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11,18), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12,18), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13,18), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(14,18), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(15,18), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(16,18), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(17,18), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(18,18), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(19,18), GridFlags.Destructible);
        // For y=17, Passable is at x 2 to 7 and 10 to 17, and Destructible is at x 0, 1, 8, 9, 18
        // and 19.
        gridLevel.SetGridFlags(new GridPos(0,17), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1,17), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2,17), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3,17), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4,17), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,17), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6,17), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7,17), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8,17), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9,17), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10,17), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11,17), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12,17), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13,17), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(14,17), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(15,17), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(16,17), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(17,17), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(18,17), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(19,17), GridFlags.Destructible);
        // For y=16, Passable is at x 1 to 8, 17 and 19, Destructible at x 0, 9 to 14 and 18, and
        // Flyable at x 15 and 16.
        gridLevel.SetGridFlags(new GridPos(0,16), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1,16), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2,16), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3,16), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4,16), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,16), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6,16), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7,16), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8,16), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9,16), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10,16), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(11,16), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12,16), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13,16), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(14,16), GridFlags.Destructible);
        // The Flyable cells form two groups that share no cell. The upper group spans x 12 to 18
        // and y 8 to 16 and starts here, and the lower group covers (6,8), (7,8), (5,7) to (7,7)
        // and (5,6).
        gridLevel.SetGridFlags(new GridPos(15,16), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(16,16), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(17,16), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(18,16), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(19,16), GridFlags.Passable);
        // For y=15, Passable is at x 1, 2, 6 to 9, 12, 13 and 17 to 19, Destructible at x 0, 3 to
        // 5, 10 and 11, and Flyable at x 14 to 16.
        gridLevel.SetGridFlags(new GridPos(0,15), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1,15), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2,15), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3,15), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4,15), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5,15), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6,15), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7,15), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8,15), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9,15), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10,15), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(11,15), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12,15), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13,15), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(14,15), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(15,15), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(16,15), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(17,15), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(18,15), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(19,15), GridFlags.Passable);
        // For y=14, Passable is at x 0 to 2, 4 to 6, 9 to 14 and 19, Destructible at x 3, 7 and 8,
        // and Flyable at x 15 to 18.
        gridLevel.SetGridFlags(new GridPos(0,14), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1,14), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2,14), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3,14), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4,14), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,14), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6,14), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7,14), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8,14), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9,14), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10,14), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11,14), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12,14), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13,14), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(14,14), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(15,14), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(16,14), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(17,14), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(18,14), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(19,14), GridFlags.Passable);
        // For y=13, every cell except (7,13) is Passable. With 19 of its 20 cells Passable, this
        // row has more than any other.
        gridLevel.SetGridFlags(new GridPos(0,13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1,13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2,13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3,13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4,13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6,13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7,13), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8,13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9,13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10,13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11,13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12,13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13,13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(14,13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(15,13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(16,13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(17,13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(18,13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(19,13), GridFlags.Passable);
        // For y=12, Passable is at x 0 to 6, 8 and 16, Destructible at x 7 and 9 to 11, and
        // Flyable at x 12 to 15, 17 and 18. x=19 is covered by the next comment.
        gridLevel.SetGridFlags(new GridPos(0,12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1,12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2,12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3,12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4,12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6,12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7,12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8,12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9,12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10,12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(11,12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12,12), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(13,12), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14,12), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(15,12), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(16,12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(17,12), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(18,12), GridFlags.Flyable);
        // Only (19,12), (19,11) and (19,10) get more than one flag, with Passable, Destructible
        // and Flyable ORed together, which relies on GridFlags values combining bitwise. These
        // three cells form a vertical strip on the x=19 edge between Passable (19,13) and
        // Destructible (19,9).
        gridLevel.SetGridFlags(new GridPos(19,12), GridFlags.Passable|GridFlags.Destructible|GridFlags.Flyable);
        // For y=11, Passable is at x 2, 3, 5, 6, 8 and 16, Destructible at x 0, 1, 4, 7, 9 to 12,
        // 15, 17 and 18, and Flyable at x 13 and 14.
        gridLevel.SetGridFlags(new GridPos(0,11), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1,11), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2,11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3,11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4,11), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5,11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6,11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7,11), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8,11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9,11), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10,11), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(11,11), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12,11), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13,11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14,11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(15,11), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(16,11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(17,11), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(18,11), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(19,11), GridFlags.Passable|GridFlags.Destructible|GridFlags.Flyable);
        // For y=10, Passable is at x 2 to 6, 10 and 16, Destructible at x 0, 1, 7 to 9, 11, 12,
        // 15, 17 and 18, and Flyable at x 13 and 14. (10,10) sits directly beside the spawn cell
        // on the y axis.
        gridLevel.SetGridFlags(new GridPos(0,10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1,10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2,10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3,10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4,10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6,10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7,10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8,10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9,10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10,10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11,10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12,10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13,10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(14,10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(15,10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(16,10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(17,10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(18,10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(19,10), GridFlags.Passable|GridFlags.Destructible|GridFlags.Flyable);
        // For y=9, Passable is at x 1 to 7, 10 and 15 to 17, Destructible at x 0, 8, 9, 11 to 13,
        // 18 and 19, and Flyable at x 14.
        gridLevel.SetGridFlags(new GridPos(0,9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1,9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2,9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3,9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4,9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6,9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7,9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8,9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9,9), GridFlags.Destructible);
        // This is the spawn cell returned at the end. Traced one axis step at a time, the only
        // Passable cells connected to it are (10,10), (10,8) and (11,8). Every other neighbour of
        // those four cells is Destructible and not Passable: (9,9), (11,9), (9,10), (11,10),
        // (10,11), (9,8), (12,8), (10,7) and (11,7).
        gridLevel.SetGridFlags(new GridPos(10,9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11,9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12,9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13,9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(14,9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(15,9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(16,9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(17,9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(18,9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(19,9), GridFlags.Destructible);
        // For y=8, Passable is at x 0 to 5, 10, 11 and 15 to 19, Destructible at x 8, 9, 12 and
        // 13, and Flyable at x 6, 7 and 14. (6,8) and (7,8) begin the lower Flyable group.
        gridLevel.SetGridFlags(new GridPos(0,8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1,8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2,8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3,8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4,8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6,8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7,8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8,8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9,8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10,8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11,8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12,8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13,8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(14,8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(15,8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(16,8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(17,8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(18,8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(19,8), GridFlags.Passable);
        // For y=7, Passable is at x 0 to 4, 12 and 17 to 19, Flyable at x 5 to 7, and Destructible
        // at x 8 to 11 and 13 to 16. (10,7) and (11,7) close the spawn area from below.
        gridLevel.SetGridFlags(new GridPos(0,7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1,7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2,7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3,7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4,7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6,7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7,7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8,7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9,7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10,7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(11,7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12,7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13,7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(14,7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(15,7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(16,7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(17,7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(18,7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(19,7), GridFlags.Passable);
        // For y=6, Passable is at x 1 to 4, 12, 14 to 16, 18 and 19, Destructible at x 0, 6 to 11,
        // 13 and 17, and Flyable at x 5. (5,6) is the last cell of the lower Flyable group.
        gridLevel.SetGridFlags(new GridPos(0,6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1,6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2,6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3,6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4,6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6,6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7,6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8,6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9,6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10,6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(11,6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12,6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13,6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(14,6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(15,6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(16,6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(17,6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(18,6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(19,6), GridFlags.Passable);
        // For y=5, Passable is at x 2 to 4, 10, 12 to 16 and 19, and Destructible at x 0, 1, 5 to
        // 9, 11, 17 and 18.
        gridLevel.SetGridFlags(new GridPos(0,5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1,5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2,5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3,5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4,5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6,5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7,5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8,5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9,5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10,5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11,5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12,5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13,5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(14,5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(15,5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(16,5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(17,5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(18,5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(19,5), GridFlags.Passable);
        // For y=4, Passable is at x 7, 12, 13 and 15 to 17, and Destructible at x 0 to 6, 8 to 11,
        // 14, 18 and 19.
        gridLevel.SetGridFlags(new GridPos(0,4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1,4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2,4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3,4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4,4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5,4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6,4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7,4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8,4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9,4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10,4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(11,4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12,4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13,4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(14,4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(15,4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(16,4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(17,4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(18,4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(19,4), GridFlags.Destructible);
        // For y=3, Passable is at x 3, 5, 7, 10 and 12 to 18, and Destructible at x 0 to 2, 4, 6,
        // 8, 9, 11 and 19.
        gridLevel.SetGridFlags(new GridPos(0,3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1,3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2,3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3,3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4,3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5,3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6,3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7,3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8,3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9,3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10,3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11,3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12,3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13,3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(14,3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(15,3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(16,3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(17,3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(18,3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(19,3), GridFlags.Destructible);
        // For y=2, Passable is at x 0, 2 to 4 and 13 to 18, and Destructible at x 1, 5 to 12 and
        // 19.
        gridLevel.SetGridFlags(new GridPos(0,2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1,2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2,2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3,2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4,2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6,2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7,2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8,2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9,2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10,2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(11,2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12,2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13,2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(14,2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(15,2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(16,2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(17,2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(18,2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(19,2), GridFlags.Destructible);
        // For y=1, Passable is at x 0, 2 to 4, 11, 16 and 17, and Destructible at x 1, 5 to 10, 12
        // to 15, 18 and 19.
        gridLevel.SetGridFlags(new GridPos(0,1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1,1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2,1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3,1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4,1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6,1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7,1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8,1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9,1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10,1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(11,1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12,1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13,1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(14,1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(15,1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(16,1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(17,1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(18,1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(19,1), GridFlags.Destructible);
        // For y=0, Passable is at x 0, 2 to 4, 11, 13 and 14, and Destructible at x 1, 5 to 10, 12
        // and 15 to 19. In rows y=0 to 2, x=1 is Destructible between Passable x=0 and Passable x
        // 2 to 4.
        gridLevel.SetGridFlags(new GridPos(0,0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2,0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3,0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4,0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(11,0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13,0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(14,0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(15,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(16,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(17,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(18,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(19,0), GridFlags.Destructible);




        // Returns (10,9) whatever base.Generate returned, so callers always get the same spawn
        // cell for this layout.
        return spawnPoint;

    }
	
}
