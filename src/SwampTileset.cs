/*
 * Builds the swamp tile set's rule table on a 17-by-17 tile sheet. The constructor fills three
 * things in the base class. tilePatterns holds rules that Tileset.ApplyTo tries at every grid
 * cell, optionalTilePatterns holds rules scattered a random number of times afterward, and
 * customTileGraphics maps four special graphics to sheet indices. Each rule is a TilePattern with
 * nine neighbour tests and a list of candidate tile indices; when all nine tests pass, one
 * candidate is drawn at random. List order is the order in which rules are tried, and every
 * matching rule adds its own sprite, so several rules can stack on one cell.
 */
using UnityEngine;

/// <summary>
/// Has no fields of its own; all of its state lives in the base-class lists and dictionary that the
/// constructor fills.
/// </summary>
public class SwampTileset : Tileset
{
    /// <summary>
    /// The width of 17 makes GetTile read index n at column n % 17 and row n / 17, so valid indices
    /// run from 0 to 288; for example, index 106 is column 4, row 6.
    /// </summary>
    public SwampTileset() : base("textures/Tilesets/swampTileset", 17, 17)
    {
        // SetFlagPattern's nine arguments read as three rows: the first three test row y+1, the
        // middle three row y and the last three row y-1, each from x-1 to x+1, so the fifth
        // argument is the cell itself. A GridFlags.All slot only asks that cell to share one bit
        // with All.
        TilePattern pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Passable, GridFlags.All,
            GridFlags.All, GridFlags.All, GridFlags.All);
        // Only the centre is constrained, so any cell overlapping Passable gets one of tiles 0 to
        // 3, each equally likely.
        pattern.AddTile(0);
        pattern.AddTile(1);
        pattern.AddTile(2);
        pattern.AddTile(3);
        // Adding the rule to tilePatterns puts it in ApplyTo's every-cell pass, and rules added
        // after it are tried after it on the same cell.
        tilePatterns.Add(pattern);

        // Same shape as the rule above, but the centre must overlap Flyable; tiles 4 and 5 are
        // each picked half the time.
        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Flyable, GridFlags.All,
            GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(4);
        pattern.AddTile(5);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // Most rules down to tile 123 give the centre the Flyable | Destructible | NotPassable
        // mix, called the three-flag mix below; which side neighbours test Destructible then
        // decides the tile. Here only (x+1, y) tests Destructible, while (x-1, y), (x, y+1) and
        // (x, y-1) carry the mix.
        pattern.SetFlagPattern(GridFlags.All, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.All,
            GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.Destructible,
            GridFlags.All, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.All);
        pattern.AddTile(106);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // Mirror of the rule above: (x-1, y) is the one Destructible side and tile 108 is drawn.
        pattern.SetFlagPattern(GridFlags.All, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.All,
            GridFlags.Destructible, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable,
            GridFlags.All, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.All);
        pattern.AddTile(108);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // The one Destructible side is (x, y+1); the other three sides carry the three-flag mix.
        pattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All,
            GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable,
            GridFlags.All, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.All);
        pattern.AddTile(90);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // Tests a diagonal: (x+1, y+1) must overlap Destructible, while (x, y+1) and (x+1, y) only
        // need Flyable or Destructible. The other neighbours are unconstrained.
        pattern.SetFlagPattern(GridFlags.All, GridFlags.Flyable | GridFlags.Destructible, GridFlags.Destructible,
            GridFlags.All, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.Flyable | GridFlags.Destructible,
            GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(89);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // Diagonal (x-1, y-1) tests Destructible and its two shared sides, (x-1, y) and (x, y-1),
        // carry the three-flag mix; (x, y+1) and (x+1, y) are free.
        pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.All,
            GridFlags.Destructible, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.All);
        pattern.AddTile(125);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // Two Destructible sides, (x, y+1) and (x-1, y); the opposite pair carries the three-flag
        // mix.
        pattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All,
            GridFlags.Destructible, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable,
            GridFlags.All, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.All);
        pattern.AddTile(140);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // Diagonal (x-1, y+1) tests Destructible, with (x, y+1) and (x-1, y) carrying the
        // three-flag mix.
        pattern.SetFlagPattern(GridFlags.Destructible, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.All,
            GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.All,
            GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(91);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // Destructible on (x+1, y) and (x, y-1); the three-flag mix on (x-1, y) and (x, y+1).
        pattern.SetFlagPattern(GridFlags.All, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.All,
            GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.Destructible,
            GridFlags.All, GridFlags.Destructible, GridFlags.All);
        pattern.AddTile(142);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // Destructible on (x-1, y) and (x, y-1).
        pattern.SetFlagPattern(GridFlags.All, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.All,
            GridFlags.Destructible, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable,
            GridFlags.All, GridFlags.Destructible, GridFlags.All);
        pattern.AddTile(143);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // Destructible on (x, y+1) and (x+1, y).
        pattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All,
            GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.Destructible,
            GridFlags.All, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.All);
        pattern.AddTile(141);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // Destructible on the two opposite sides (x-1, y) and (x+1, y), with the y+1 and y-1 sides
        // carrying the three-flag mix.
        pattern.SetFlagPattern(GridFlags.All, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.All,
            GridFlags.Destructible, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.Destructible,
            GridFlags.All, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.All);
        pattern.AddTile(126);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // All four sides must overlap Destructible, and the centre needs only Flyable or
        // Destructible, with no NotPassable part.
        pattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All,
            GridFlags.Destructible, GridFlags.Flyable | GridFlags.Destructible, GridFlags.Destructible,
            GridFlags.All, GridFlags.Destructible, GridFlags.All);
        pattern.AddTile(107);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // Tile 107 again, but only the centre is tested, against Destructible. A cell passing both
        // this rule and the one above gets tile 107 added twice, once per rule.
        pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Destructible, GridFlags.All,
            GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(107);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // Destructible on the opposite sides (x, y+1) and (x, y-1), with the x-1 and x+1 sides
        // carrying the three-flag mix.
        pattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All,
            GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable,
            GridFlags.All, GridFlags.Destructible, GridFlags.All);
        pattern.AddTile(109);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // Three Destructible sides with (x, y-1) carrying the three-flag mix; the centre again
        // needs only Flyable or Destructible.
        pattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All,
            GridFlags.Destructible, GridFlags.Flyable | GridFlags.Destructible, GridFlags.Destructible,
            GridFlags.All, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.All);
        pattern.AddTile(92);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // Only (x, y-1) tests Destructible; the other three sides carry the three-flag mix.
        pattern.SetFlagPattern(GridFlags.All, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.All,
            GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable,
            GridFlags.All, GridFlags.Destructible, GridFlags.All);
        pattern.AddTile(124);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // (x+1, y) carries the three-flag mix and the other three sides test Destructible.
        pattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All,
            GridFlags.Destructible, GridFlags.Flyable | GridFlags.Destructible, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable,
            GridFlags.All, GridFlags.Destructible, GridFlags.All);
        pattern.AddTile(55);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // (x-1, y) carries the three-flag mix and the other sides test Destructible; here the
        // centre uses the full three-flag mix, unlike the centres of tiles 55, 92 and 72.
        pattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All,
            GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.Destructible,
            GridFlags.All, GridFlags.Destructible, GridFlags.All);
        pattern.AddTile(75);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // (x, y+1) carries the three-flag mix and the other three sides test Destructible.
        pattern.SetFlagPattern(GridFlags.All, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.All,
            GridFlags.Destructible, GridFlags.Flyable | GridFlags.Destructible, GridFlags.Destructible,
            GridFlags.All, GridFlags.Destructible, GridFlags.All);
        pattern.AddTile(72);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // Diagonal (x+1, y-1) tests Destructible, with (x+1, y) and (x, y-1) carrying the
        // three-flag mix.
        pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable,
            GridFlags.All, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.Destructible);
        pattern.AddTile(123);
        tilePatterns.Add(pattern);

        /* Special Walls */
        pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        // Wall-level rules pass SpriteLevel.Wall to AddSprite instead of Floor. Every rule in this
        // group needs a Destructible centre, and this one tests nothing else, drawing one of tiles
        // 21 to 23.
        pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Destructible, GridFlags.All,
            GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(21);
        pattern.AddTile(22);
        pattern.AddTile(23);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        // Besides the centre, only (x, y-1) is tested. A cell matching this rule also matches the
        // rule above, so it gets both a 21–23 sprite and tile 17.
        pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Destructible, GridFlags.All,
            GridFlags.All, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.All);
        pattern.AddTile(17);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        // The single extra test is on (x, y+1).
        pattern.SetFlagPattern(GridFlags.All, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.All,
            GridFlags.All, GridFlags.Destructible, GridFlags.All,
            GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(18);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        // The single extra test is on (x-1, y).
        pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.Destructible, GridFlags.All,
            GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(19);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        // The single extra test is on (x+1, y).
        pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Destructible, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable,
            GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(20);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        // Two sides must overlap Passable: (x, y+1) and (x+1, y).
        pattern.SetFlagPattern(GridFlags.All, GridFlags.Passable, GridFlags.All,
            GridFlags.All, GridFlags.Destructible, GridFlags.Passable,
            GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(51);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        // Passable on (x+1, y) and (x, y-1).
        pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Destructible, GridFlags.Passable,
            GridFlags.All, GridFlags.Passable, GridFlags.All);
        pattern.AddTile(52);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        // Passable on (x-1, y) and (x, y-1).
        pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.Passable, GridFlags.Destructible, GridFlags.All,
            GridFlags.All, GridFlags.Passable, GridFlags.All);
        pattern.AddTile(53);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        // Passable on (x, y+1) and (x-1, y).
        pattern.SetFlagPattern(GridFlags.All, GridFlags.Passable, GridFlags.All,
            GridFlags.Passable, GridFlags.Destructible, GridFlags.All,
            GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(54);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        // (x+1, y) and (x, y-1) test Destructible while the diagonal between them, (x+1, y-1),
        // carries the three-flag mix.
        pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Destructible, GridFlags.Destructible,
            GridFlags.All, GridFlags.Destructible, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable);
        pattern.AddTile(68);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        // Same shape on the x-1, y-1 corner: the sides test Destructible and diagonal (x-1, y-1)
        // carries the mix.
        pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.Destructible, GridFlags.Destructible, GridFlags.All,
            GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.Destructible, GridFlags.All);
        pattern.AddTile(69);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        // The y+1, x-1 corner: the diagonal (x-1, y+1) carries the mix and the sides beside it
        // test Destructible.
        pattern.SetFlagPattern(GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable, GridFlags.Destructible, GridFlags.All,
            GridFlags.Destructible, GridFlags.Destructible, GridFlags.All,
            GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(70);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        // The y+1, x+1 corner: the diagonal (x+1, y+1) carries the mix.
        pattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.Flyable | GridFlags.Destructible | GridFlags.NotPassable,
            GridFlags.All, GridFlags.Destructible, GridFlags.Destructible,
            GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(71);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // Back to floor level. In this group the centre tests Flyable | NotPassable, and the
        // neighbours named per rule test Passable | Destructible | NotFlyable, called the passable
        // mix below. Here only (x, y-1) is tested.
        pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Flyable | GridFlags.NotPassable, GridFlags.All,
            GridFlags.All, GridFlags.Passable | GridFlags.Destructible | GridFlags.NotFlyable, GridFlags.All);
        pattern.AddTile(85);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // Only (x, y+1) carries the passable mix.
        pattern.SetFlagPattern(GridFlags.All, GridFlags.Passable | GridFlags.Destructible | GridFlags.NotFlyable, GridFlags.All,
            GridFlags.All, GridFlags.Flyable | GridFlags.NotPassable, GridFlags.All,
            GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(86);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // Only (x-1, y) carries the passable mix.
        pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.Passable | GridFlags.Destructible | GridFlags.NotFlyable, GridFlags.Flyable | GridFlags.NotPassable, GridFlags.All,
            GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(87);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // Only (x+1, y) carries the passable mix.
        pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Flyable | GridFlags.NotPassable, GridFlags.Passable | GridFlags.Destructible | GridFlags.NotFlyable,
            GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(88);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // Passable mix on (x, y+1) and (x+1, y). A cell matching this rule also matches the rules
        // for tiles 86 and 88, since those test one side each, so it receives all three sprites.
        pattern.SetFlagPattern(GridFlags.All, GridFlags.Passable | GridFlags.Destructible | GridFlags.NotFlyable, GridFlags.All,
            GridFlags.All, GridFlags.Flyable | GridFlags.NotPassable, GridFlags.Passable | GridFlags.Destructible | GridFlags.NotFlyable,
            GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(102);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // Passable mix on (x+1, y) and (x, y-1).
        pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Flyable | GridFlags.NotPassable, GridFlags.Passable | GridFlags.Destructible | GridFlags.NotFlyable,
            GridFlags.All, GridFlags.Passable | GridFlags.Destructible | GridFlags.NotFlyable, GridFlags.All);
        pattern.AddTile(103);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // Passable mix on (x-1, y) and (x, y-1).
        pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.Passable | GridFlags.Destructible | GridFlags.NotFlyable, GridFlags.Flyable | GridFlags.NotPassable, GridFlags.All,
            GridFlags.All, GridFlags.Passable | GridFlags.Destructible | GridFlags.NotFlyable, GridFlags.All);
        pattern.AddTile(104);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // Passable mix on (x, y+1) and (x-1, y).
        pattern.SetFlagPattern(GridFlags.All, GridFlags.Passable | GridFlags.Destructible | GridFlags.NotFlyable, GridFlags.All,
            GridFlags.Passable | GridFlags.Destructible | GridFlags.NotFlyable, GridFlags.Flyable | GridFlags.NotPassable, GridFlags.All,
            GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(105);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // Only the diagonal (x+1, y+1) carries the passable mix, while its two shared sides, (x,
        // y+1) and (x+1, y), must match the centre's Flyable | NotPassable test.
        pattern.SetFlagPattern(GridFlags.All, GridFlags.Flyable | GridFlags.NotPassable, GridFlags.Passable | GridFlags.Destructible | GridFlags.NotFlyable,
            GridFlags.All, GridFlags.Flyable | GridFlags.NotPassable, GridFlags.Flyable | GridFlags.NotPassable,
            GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(119);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // Same diagonal test on (x+1, y-1), with (x+1, y) and (x, y-1) matching the centre.
        pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Flyable | GridFlags.NotPassable, GridFlags.Flyable | GridFlags.NotPassable,
            GridFlags.All, GridFlags.Flyable | GridFlags.NotPassable, GridFlags.Passable | GridFlags.Destructible | GridFlags.NotFlyable);
        pattern.AddTile(120);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // Same diagonal test on (x-1, y-1).
        pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.Flyable | GridFlags.NotPassable, GridFlags.Flyable | GridFlags.NotPassable, GridFlags.All,
            GridFlags.Passable | GridFlags.Destructible | GridFlags.NotFlyable, GridFlags.Flyable | GridFlags.NotPassable, GridFlags.All);
        pattern.AddTile(121);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // Diagonal (x-1, y+1) carries the passable mix, but the centre and its two shared sides
        // test plain Flyable with no NotPassable part.
        pattern.SetFlagPattern(GridFlags.Passable | GridFlags.Destructible | GridFlags.NotFlyable, GridFlags.Flyable, GridFlags.All,
            GridFlags.Flyable, GridFlags.Flyable, GridFlags.All,
            GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(122);
        tilePatterns.Add(pattern);

        // With Exact set, the cell's low four flag bits must equal the pattern's low
        // four bits exactly. Effect in the cell is ignored unless the pattern has Effect. This is
        // stricter than the any-bit overlap used elsewhere.
        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Exact | GridFlags.Flyable | GridFlags.Destructible, GridFlags.All,
            GridFlags.All, GridFlags.All, GridFlags.All);
        // Tiles 136, 137 and 138 are each drawn one time in three.
        pattern.AddTile(136);
        pattern.AddTile(137);
        pattern.AddTile(138);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        // Each of these four wall rules needs a 2-by-2 block of Destructible cells with the centre
        // at one corner. Here the block extends to (x, y+1), (x+1, y+1) and (x+1, y).
        pattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.Destructible,
            GridFlags.All, GridFlags.Destructible, GridFlags.Destructible,
            GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(39);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        // The block extends toward x-1 and y+1.
        pattern.SetFlagPattern(GridFlags.Destructible, GridFlags.Destructible, GridFlags.All,
            GridFlags.Destructible, GridFlags.Destructible, GridFlags.All,
            GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(40);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        // The block extends toward x+1 and y-1.
        pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Destructible, GridFlags.Destructible,
            GridFlags.All, GridFlags.Destructible, GridFlags.Destructible);
        pattern.AddTile(56);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        // The block extends toward x-1 and y-1.
        pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.Destructible, GridFlags.Destructible, GridFlags.All,
            GridFlags.Destructible, GridFlags.Destructible, GridFlags.All);
        pattern.AddTile(57);
        tilePatterns.Add(pattern);

        /* Optional Graphics */
        pattern = new TilePattern(this, SpriteLevel.Floor, 35, 50);
        // Rules in optionalTilePatterns are not tried at every cell; ApplyTo scatters them at
        // random cells instead. The bounds 35 and 50 target 35 to 49 hits, because the upper bound
        // is exclusive. SetEffectFlag marks each hit cell with Effect so that later optional rules
        // skip it.
        pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Exact | GridFlags.Destructible, GridFlags.All,
            GridFlags.All, GridFlags.All, GridFlags.All);
        // Tiles 139 and 38 are each drawn half the time.
        pattern.AddTile(139);
        pattern.AddTile(38);
        pattern.SetEffectFlag = true;
        optionalTilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Floor, 60, 90);
        // Targets 60 to 89 hits, with up to twice the target in random cell draws; for example, a
        // target of 70 allows 140 tries.
        pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Exact | GridFlags.Destructible, GridFlags.All,
            GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(34);
        pattern.AddTile(35);
        pattern.AddTile(36);
        pattern.AddTile(37);
        pattern.SetEffectFlag = true;
        optionalTilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Wall, 50, 90);
        // A wall-level scatter whose Destructible test is not Exact, so any cell overlapping
        // Destructible qualifies; it targets 50 to 89 hits across six tiles.
        pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Destructible, GridFlags.All,
            GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(153);
        pattern.AddTile(154);
        pattern.AddTile(155);
        pattern.AddTile(156);
        pattern.AddTile(157);
        pattern.AddTile(158);
        pattern.SetEffectFlag = true;
        optionalTilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Floor, 25, 45);
        // Targets 25 to 44 hits on cells whose bits equal Destructible exactly.
        pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Exact | GridFlags.Destructible, GridFlags.All,
            GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(170);
        pattern.AddTile(171);
        pattern.AddTile(172);
        pattern.AddTile(173);
        pattern.SetEffectFlag = true;
        optionalTilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Floor, 30, 45);
        // Exact Flyable centre; targets 30 to 44 hits, drawing tile 174, 175, 176 or 159.
        pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Exact | GridFlags.Flyable, GridFlags.All,
            GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(174);
        pattern.AddTile(175);
        pattern.AddTile(176);
        pattern.AddTile(159);
        pattern.SetEffectFlag = true;
        optionalTilePatterns.Add(pattern);

        //Custom graphics.
        customTileGraphics.Add(CustomTileGraphic.StairsUp, 7);
        // GetCustomTile passes these indices to GetTile, so StairsDown's 24 is read at column 7,
        // row 1. Dictionary.Add throws if the same key is added twice.
        customTileGraphics.Add(CustomTileGraphic.StairsDown, 24);
        customTileGraphics.Add(CustomTileGraphic.SignPost, 41);
        customTileGraphics.Add(CustomTileGraphic.AltarPlinth, 58);
    }
}
