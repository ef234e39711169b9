/*
 * Builds a fixed set of tile rules for one tileset by filling collections inherited from Tileset,
 * all inside the constructor. Each rule is a TilePattern made with a sprite level and two numbers.
 * SetFlagPattern gives it a nine-slot flag pattern, and AddTile gives it one or more tile indices
 * before it goes into tilePatterns or optionalTilePatterns. The nine slots form a three by three
 * block read row by row. Slot five is the cell itself, slots 2, 4, 6 and 8 are its sides, and
 * slots 1, 3, 7 and 9 are its corners. At the end, four CustomTileGraphic values are mapped
 * straight to tile indices in customTileGraphics.
 */
using UnityEngine;

/// <summary>
/// The class declares no fields or methods of its own. All of its behaviour is the data the
/// constructor adds to the base collections.
/// </summary>
public class DungeonTileset : Tileset
{
    /// <summary>
    /// The base constructor gets the texture path and the numbers 8 and 8, and it runs before this
    /// body. The inherited collections used below must therefore already exist when the first Add
    /// is reached.
    /// </summary>
    public DungeonTileset() : base("textures/Tilesets/dungeonTileset", 8, 8)
    {
        {
            // Base floor: a cell whose own slot is Passable, with every neighbour left as All,
            // gets one of tiles 0 to 3. Each block has its own braces only to scope the local name
            // pattern, so every block can reuse that name.
            TilePattern pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
            pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(0);
            pattern.AddTile(1);
            pattern.AddTile(2);
            pattern.AddTile(3);
            this.tilePatterns.Add(pattern);
        }

        {
            // Base wall: a Destructible cell with no neighbour condition gets tile 4. The edge and
            // corner wall patterns below keep this same cell test and add conditions on
            // neighbours.
            TilePattern pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
            pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(4);
            this.tilePatterns.Add(pattern);
        }

        {
            // A Flyable cell with no neighbour condition gets tile 20 or 28. The pit-rim patterns
            // further down keep this Flyable cell test and add a neighbour that is not a pit.
            TilePattern pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
            pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(20);
            pattern.AddTile(28);
            this.tilePatterns.Add(pattern);
        }

        {
            // This wall edge needs the eighth-slot neighbour to carry the full open-floor mask
            // (Passable or Flyable, not Destructible). Tiles 8, 9, 10 and 11 cover the four single
            // sides, in the second, fourth, sixth and eighth slots.
            TilePattern pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
            pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All);
            pattern.AddTile(8);
            this.tilePatterns.Add(pattern);
        }

        {
            // Single side in slot 2: a wall cell whose slot 2 neighbour carries the open-floor
            // mask gets tile 9.
            TilePattern pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
            pattern.SetFlagPattern(GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(9);
            this.tilePatterns.Add(pattern);
        }

        {
            // Single side in slot 4 gives tile 10.
            TilePattern pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
            pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(10);
            this.tilePatterns.Add(pattern);
        }

        {
            // Single side in slot 6 gives tile 11. This completes the side set of tile 8 (slot 8),
            // tile 9 (slot 2), tile 10 (slot 4) and tile 11 (slot 6).
            TilePattern pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
            pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(11);
            this.tilePatterns.Add(pattern);
        }

        {
            // Tiles 16 to 19 each cover two adjacent open sides. Here slots 2 and 6 are both open,
            // which joins the cases of tiles 9 and 11 into tile 16.
            TilePattern pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
            pattern.SetFlagPattern(GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(16);
            this.tilePatterns.Add(pattern);
        }

        {
            // Slots 6 and 8 open gives tile 17, which joins the cases of tiles 11 and 8.
            TilePattern pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
            pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All);
            pattern.AddTile(17);
            this.tilePatterns.Add(pattern);
        }

        {
            // Slots 4 and 8 open gives tile 18, which joins the cases of tiles 10 and 8.
            TilePattern pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
            pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All);
            pattern.AddTile(18);
            this.tilePatterns.Add(pattern);
        }

        {
            // Slots 2 and 4 open gives tile 19, which joins the cases of tiles 9 and 10. No
            // pattern in this file tests two opposite sides, such as 2 and 8, or three sides
            // together.
            TilePattern pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
            pattern.SetFlagPattern(GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(19);
            this.tilePatterns.Add(pattern);
        }

        {
            // Inner corners, tiles 24 to 27: the wall cell has walls on the two sides that touch
            // one corner, and open floor only in that corner slot. Here slot 7 is open, and slots
            // 4 and 8, the sides next to it, are Destructible.
            TilePattern pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
            pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible, GridFlags.All);
            pattern.AddTile(24);
            this.tilePatterns.Add(pattern);
        }

        {
            // Corner slot 1 open, with sides 2 and 4 Destructible, gives tile 25.
            TilePattern pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
            pattern.SetFlagPattern(GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(25);
            this.tilePatterns.Add(pattern);
        }

        {
            // Corner slot 3 open, with sides 2 and 6 Destructible, gives tile 26.
            TilePattern pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
            pattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(26);
            this.tilePatterns.Add(pattern);
        }

        {
            // Corner slot 9 open, with sides 6 and 8 Destructible, gives tile 27. Together the
            // four patterns cover each corner once: 7, 1, 3 and 9.
            TilePattern pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
            pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible);
            pattern.AddTile(27);
            this.tilePatterns.Add(pattern);
        }

        {
            // This pattern goes on the Effects level instead of Floor or Wall. A cell flagged
            // Passable|Flyable with a Destructible neighbour in slot 2 gets tile 12. No other slot
            // is tested.
            TilePattern pattern = new TilePattern(this, SpriteLevel.Effects, -1, -1);
            pattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(12);
            this.tilePatterns.Add(pattern);
        }

        {
            TilePattern pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
            // Pit rims are pits next to a non-pit neighbour. Here the neighbour mask is
            // Destructible or Passable, not Flyable; not the open-floor mask used by the
            // wall edges. Tiles 36 to 39 cover single sides.
            pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.All);
            pattern.AddTile(36);
            this.tilePatterns.Add(pattern);
        }

        {
            // Pit rim on the slot 2 side gives tile 37.
            TilePattern pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
            pattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(37);
            this.tilePatterns.Add(pattern);
        }

        {
            // Pit rim on the slot 4 side gives tile 38.
            TilePattern pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
            pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(38);
            this.tilePatterns.Add(pattern);
        }

        {
            // Pit rim on the slot 6 side gives tile 39. This matches the wall sides in order:
            // tiles 36, 37, 38 and 39 go with slots 8, 2, 4 and 6.
            TilePattern pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
            pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(39);
            this.tilePatterns.Add(pattern);
        }

        {
            // Two-sided pit rims, tiles 44 to 47, follow the same pairing order as wall tiles 16
            // to 19. Here slots 2 and 6 are both not pits, which gives tile 44.
            TilePattern pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
            pattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(44);
            this.tilePatterns.Add(pattern);
        }

        {
            // Slots 6 and 8 not pits gives tile 45.
            TilePattern pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
            pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.All, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.All);
            pattern.AddTile(45);
            this.tilePatterns.Add(pattern);
        }

        {
            // Slots 4 and 8 not pits gives tile 46.
            TilePattern pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
            pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.All);
            pattern.AddTile(46);
            this.tilePatterns.Add(pattern);
        }

        {
            // Slots 2 and 4 not pits gives tile 47.
            TilePattern pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
            pattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.All, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(47);
            this.tilePatterns.Add(pattern);
        }

        {
            // Pit inner corners, tiles 52 to 55: both sides around a corner are Flyable, and only
            // the corner slot carries the non-pit mask. Here corner 7 with sides 4 and 8 Flyable
            // gives tile 52. This mirrors wall tile 24.
            TilePattern pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
            pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.Flyable, GridFlags.All, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.Flyable, GridFlags.All);
            pattern.AddTile(52);
            this.tilePatterns.Add(pattern);
        }

        {
            // Corner slot 1 not a pit, with sides 2 and 4 Flyable, gives tile 53.
            TilePattern pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
            pattern.SetFlagPattern(GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.Flyable, GridFlags.All, GridFlags.Flyable, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(53);
            this.tilePatterns.Add(pattern);
        }

        {
            // Corner slot 3 not a pit, with sides 2 and 6 Flyable, gives tile 54.
            TilePattern pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
            pattern.SetFlagPattern(GridFlags.All, GridFlags.Flyable, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.All, GridFlags.Flyable, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(54);
            this.tilePatterns.Add(pattern);
        }

        {
            // Corner slot 9 not a pit, with sides 6 and 8 Flyable, gives tile 55.
            TilePattern pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
            pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.Flyable, GridFlags.All, GridFlags.Flyable, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable);
            pattern.AddTile(55);
            this.tilePatterns.Add(pattern);
        }

        {
            TilePattern pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
            // Cells that are exactly Passable|Flyable get their own floor tiles, 29 to 31. This keeps
            // them apart from the plain Passable floor above.
            pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.Exact, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(29);
            pattern.AddTile(30);
            pattern.AddTile(31);
            this.tilePatterns.Add(pattern);
        }

        {
            // Optional decoration: this pattern passes 54 and 80 where every pattern above passes
            // -1 and -1. It goes into optionalTilePatterns, not tilePatterns. Its cell test pairs
            // Passable with NotFlyable, while the floor pattern just above uses
            // Passable|Flyable|Exact.
            TilePattern pattern = new TilePattern(this, SpriteLevel.Floor, 54, 80);
            pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.NotFlyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(5);
            pattern.AddTile(6);
            pattern.AddTile(7);
            // In this file, SetEffectFlag is set only on the two patterns added to
            // optionalTilePatterns. None of the patterns in tilePatterns set it.
            pattern.SetEffectFlag = true;
            this.optionalTilePatterns.Add(pattern);
        }

        {
            // This is a second decoration set for the same Passable, not Flyable cell condition
            // as the one above, with its own pair of numbers.
            TilePattern pattern = new TilePattern(this, SpriteLevel.Floor, 42, 46);
            pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.NotFlyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(13);
            pattern.AddTile(14);
            pattern.AddTile(15);
            pattern.SetEffectFlag = true;
            this.optionalTilePatterns.Add(pattern);
        }

        // Four special graphics map straight to the consecutive tiles 32 to 35, one for each
        // CustomTileGraphic value, with no flag pattern involved.
        this.customTileGraphics.Add(CustomTileGraphic.StairsUp, 32);
        this.customTileGraphics.Add(CustomTileGraphic.StairsDown, 33);
        this.customTileGraphics.Add(CustomTileGraphic.SignPost, 34);
        this.customTileGraphics.Add(CustomTileGraphic.AltarPlinth, 35);
    }
}
