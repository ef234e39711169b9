/*
 * Builds the tile rules for a second tileset in its constructor, the same way as the plain dungeon
 * set. Each TilePattern gets a sprite level, two numbers, a nine-slot flag pattern and tile
 * indices, then goes into tilePatterns or optionalTilePatterns. The slot layout is the same, with
 * the cell in slot five and the sides in slots 2, 4, 6 and 8, but many tile indices and some
 * neighbour masks differ. Wall edges test Passable|Flyable without NotDestructible, while wall
 * corners keep NotDestructible. Three extra optional patterns on the Wall level add sprites beside
 * the optional floor decoration. The four custom graphics use tiles 32, 40, 48 and 56.
 */
using UnityEngine;

/// <summary>
/// Like DungeonTileset, this class has no members other than its constructor.
/// </summary>
public class EgyptDeepTileset : Tileset
{
    /// <summary>
    /// The base constructor gets this set's own texture path and the same numbers 8 and 8. It
    /// finishes before any pattern below is built or added.
    /// </summary>
    public EgyptDeepTileset() : base("textures/Tilesets/egyptDeepTileset", 8, 8)
    {
        {
            // The base floor matches the dungeon set exactly: a Passable cell with no neighbour
            // condition gets one of tiles 0 to 3.
            TilePattern pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
            pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(0);
            pattern.AddTile(1);
            pattern.AddTile(2);
            pattern.AddTile(3);
            this.tilePatterns.Add(pattern);
        }

        {
            // The base wall here has two tiles, 4 and 5, where the dungeon set has only 4. Tile 5
            // is therefore not free for a floor decoration in this set.
            TilePattern pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
            pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(4);
            pattern.AddTile(5);
            this.tilePatterns.Add(pattern);
        }

        {
            // A Flyable cell with no neighbour condition gets tile 7 or 6, added in that order.
            TilePattern pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
            pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(7);
            pattern.AddTile(6);
            this.tilePatterns.Add(pattern);
        }

        {
            TilePattern pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
            // Wall edges here test only Passable and Flyable on the neighbour, where the plain
            // dungeon set also requires NotDestructible. The same sides map to tiles 8 to
            // 11.
            pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.Flyable, GridFlags.All);
            pattern.AddTile(8);
            this.tilePatterns.Add(pattern);
        }

        {
            TilePattern pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
            // Single side in slot 2 gives tile 9. Its neighbour mask is Passable|Flyable with no
            // NotDestructible.
            pattern.SetFlagPattern(GridFlags.All, GridFlags.Passable | GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(9);
            this.tilePatterns.Add(pattern);
        }

        {
            TilePattern pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
            // Single side in slot 4 gives tile 10.
            pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.Flyable, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(10);
            this.tilePatterns.Add(pattern);
        }

        {
            TilePattern pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
            // Single side in slot 6 gives tile 11. The slot-to-tile mapping is the same as in the
            // dungeon set: slots 8, 2, 4 and 6 give tiles 8, 9, 10 and 11.
            pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(11);
            this.tilePatterns.Add(pattern);
        }

        {
            TilePattern pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
            // Two adjacent open sides keep the dungeon numbering. Slots 2 and 6 give tile 16,
            // using the looser edge mask for both slots.
            pattern.SetFlagPattern(GridFlags.All, GridFlags.Passable | GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(16);
            this.tilePatterns.Add(pattern);
        }

        {
            TilePattern pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
            // Slots 6 and 8 open gives tile 17.
            pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable, GridFlags.All, GridFlags.Passable | GridFlags.Flyable, GridFlags.All);
            pattern.AddTile(17);
            this.tilePatterns.Add(pattern);
        }

        {
            TilePattern pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
            // Slots 4 and 8 open gives tile 18.
            pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.Flyable, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.Flyable, GridFlags.All);
            pattern.AddTile(18);
            this.tilePatterns.Add(pattern);
        }

        {
            TilePattern pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
            // Slots 2 and 4 open gives tile 19. As in the other set, no pattern covers opposite or
            // triple sides.
            pattern.SetFlagPattern(GridFlags.All, GridFlags.Passable | GridFlags.Flyable, GridFlags.All, GridFlags.Passable | GridFlags.Flyable, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(19);
            this.tilePatterns.Add(pattern);
        }

        {
            // The Effects-level tile here is 37, for a Passable|Flyable cell with a Destructible
            // neighbour in slot 2. Tile 12 is used below as a pit rim, so the two sets cannot
            // share this index.
            TilePattern pattern = new TilePattern(this, SpriteLevel.Effects, -1, -1);
            pattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(37);
            this.tilePatterns.Add(pattern);
        }

        {
            TilePattern pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
            // Corner diagonals here use Passable, Flyable and NotDestructible. That differs
            // from this file's edge mask but matches the plain dungeon set's corner mask.
            pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible, GridFlags.All);
            pattern.AddTile(24);
            this.tilePatterns.Add(pattern);
        }

        {
            TilePattern pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
            // Inner corner at slot 1, with sides 2 and 4 Destructible, gives tile 25. This matches
            // the dungeon set.
            pattern.SetFlagPattern(GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(25);
            this.tilePatterns.Add(pattern);
        }

        {
            TilePattern pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
            // Inner corner at slot 3, with sides 2 and 6 Destructible, gives tile 26.
            pattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(26);
            this.tilePatterns.Add(pattern);
        }

        {
            TilePattern pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
            // Inner corner at slot 9, with sides 6 and 8 Destructible, gives tile 27.
            pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible);
            pattern.AddTile(27);
            this.tilePatterns.Add(pattern);
        }

        {
            TilePattern pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
            // Pit-rim neighbours here use the plain dungeon set's mask. Single
            // sides are tiles 12 to 15.
            pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.All);
            pattern.AddTile(12);
            this.tilePatterns.Add(pattern);
        }

        {
            TilePattern pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
            // Pit rim on the slot 2 side gives tile 13.
            pattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(13);
            this.tilePatterns.Add(pattern);
        }

        {
            TilePattern pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
            // Pit rim on the slot 4 side gives tile 14.
            pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(14);
            this.tilePatterns.Add(pattern);
        }

        {
            TilePattern pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
            // Pit rim on the slot 6 side gives tile 15. Tiles 12 to 15 go with slots 8, 2, 4 and
            // 6, the same order the dungeon set uses for tiles 36 to 39.
            pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(15);
            this.tilePatterns.Add(pattern);
        }

        {
            TilePattern pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
            // Two-sided pit rims use tiles 20 to 23 here, in the same pairing order as the dungeon
            // set's tiles 44 to 47. Slots 2 and 6 not pits gives tile 20.
            pattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(20);
            this.tilePatterns.Add(pattern);
        }

        {
            TilePattern pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
            // Slots 6 and 8 not pits gives tile 21.
            pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.All, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.All);
            pattern.AddTile(21);
            this.tilePatterns.Add(pattern);
        }

        {
            TilePattern pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
            // Slots 4 and 8 not pits gives tile 22.
            pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.All);
            pattern.AddTile(22);
            this.tilePatterns.Add(pattern);
        }

        {
            TilePattern pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
            // Slots 2 and 4 not pits gives tile 23.
            pattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.All, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(23);
            this.tilePatterns.Add(pattern);
        }

        {
            TilePattern pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
            // Pit inner corners use tiles 28 to 31 here, against 52 to 55 in the dungeon set.
            // Corner slot 7 with sides 4 and 8 Flyable gives tile 28.
            pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.Flyable, GridFlags.All, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.Flyable, GridFlags.All);
            pattern.AddTile(28);
            this.tilePatterns.Add(pattern);
        }

        {
            TilePattern pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
            // Corner slot 1 not a pit, with sides 2 and 4 Flyable, gives tile 29.
            pattern.SetFlagPattern(GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.Flyable, GridFlags.All, GridFlags.Flyable, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(29);
            this.tilePatterns.Add(pattern);
        }

        {
            TilePattern pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
            // Corner slot 3 not a pit, with sides 2 and 6 Flyable, gives tile 30.
            pattern.SetFlagPattern(GridFlags.All, GridFlags.Flyable, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.All, GridFlags.Flyable, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(30);
            this.tilePatterns.Add(pattern);
        }

        {
            TilePattern pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
            // Corner slot 9 not a pit, with sides 6 and 8 Flyable, gives tile 31.
            pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.Flyable, GridFlags.All, GridFlags.Flyable, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable);
            pattern.AddTile(31);
            this.tilePatterns.Add(pattern);
        }

        {
            TilePattern pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
            // Exactly Passable|Flyable floor here uses tiles 45 to 47.
            pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.Exact, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(45);
            pattern.AddTile(46);
            pattern.AddTile(47);
            this.tilePatterns.Add(pattern);
        }

        {
            // This is the only optional floor decoration in this set. It passes 50 and 100 instead
            // of -1 and -1, and its tiles are added in the order 39, 38, 36.
            TilePattern pattern = new TilePattern(this, SpriteLevel.Floor, 50, 100);
            // This decoration needs an exactly Passable cell, unlike the plain
            // dungeon set, whose decorations need Passable, not Flyable.
            pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.Exact, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(39);
            pattern.AddTile(38);
            pattern.AddTile(36);
            // SetEffectFlag is set on every pattern that goes into optionalTilePatterns in this
            // file, and on none in tilePatterns.
            pattern.SetEffectFlag = true;
            this.optionalTilePatterns.Add(pattern);
        }

        {
            // Optional wall overlays: each passes 40 and 50 and adds three tiles that step by 8,
            // here 33, 41 and 49. This one needs a wall cell with walls in slots 4 and 6 and a
            // Passable|Flyable neighbour in slot 2. That is the single-side case of tile 9 plus
            // walls on both flanks.
            TilePattern pattern = new TilePattern(this, SpriteLevel.Wall, 40, 50);
            pattern.SetFlagPattern(GridFlags.All, GridFlags.Passable | GridFlags.Flyable, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(33);
            pattern.AddTile(41);
            pattern.AddTile(49);
            pattern.SetEffectFlag = true;
            this.optionalTilePatterns.Add(pattern);
        }

        {
            // Second overlay, tiles 34, 42 and 50: a wall cell with a wall in slot 2 and a
            // Passable|Flyable neighbour in slot 4. Slots 6 and 8 are not tested.
            TilePattern pattern = new TilePattern(this, SpriteLevel.Wall, 40, 50);
            pattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.Passable | GridFlags.Flyable, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
            pattern.AddTile(34);
            pattern.AddTile(42);
            pattern.AddTile(50);
            pattern.SetEffectFlag = true;
            this.optionalTilePatterns.Add(pattern);
        }

        {
            // Third overlay, tiles 35, 43 and 51: a wall cell with walls in slots 2 and 8 and a
            // Passable|Flyable neighbour in slot 6. Unlike the second overlay, this one also tests
            // slot 8.
            TilePattern pattern = new TilePattern(this, SpriteLevel.Wall, 40, 50);
            pattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable, GridFlags.All, GridFlags.Destructible, GridFlags.All);
            pattern.AddTile(35);
            pattern.AddTile(43);
            pattern.AddTile(51);
            pattern.SetEffectFlag = true;
            this.optionalTilePatterns.Add(pattern);
        }

        // The custom graphics here sit 8 tiles apart at 32, 40, 48 and 56, where the dungeon set
        // uses the consecutive 32 to 35. Each value is mapped without any flag pattern.
        this.customTileGraphics.Add(CustomTileGraphic.StairsUp, 32);
        this.customTileGraphics.Add(CustomTileGraphic.StairsDown, 40);
        this.customTileGraphics.Add(CustomTileGraphic.SignPost, 48);
        this.customTileGraphics.Add(CustomTileGraphic.AltarPlinth, 56);
    }
}
