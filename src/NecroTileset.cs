/*
 * Builds the necropolis tile set in its constructor, following the same steps as the ice cave. A
 * texture path and two 8s go to Tileset. Required groups go to tilePatterns, decorations to
 * optionalTilePatterns and four fixed pieces to customTileGraphics. Most groups keep the ice
 * cave's tile numbers for the same slot arrangements, from edges at 8 to 11 through bridges at 28
 * to 31. The two sets differ in floor flags, in the sprite level of some dividers and bridges, and
 * in which decorations are offered and how often.
 */
using UnityEngine;

/// <summary>
/// Tile set for the necropolis. It uses the same nine-slot neighbourhood order as the ice cave, but
/// its open sides also require NotDestructible, and it has one extra floor group and one blockade effect.
/// </summary>
public class NecroTileset : Tileset 
{
    /// <summary>
    /// Groups are added in their own order here: Floor, Wall, FloorVaried and EnclosedFloor all
    /// come before the edges. In the ice cave, enclosed floor follows the corners. The list
    /// positions therefore differ between the two sets even where the flags match.
    /// </summary>
    public NecroTileset() : base("textures/Tilesets/necroTileset", 8, 8)
    {
        TilePattern newPattern; //Used to add TilePatterns.
        
        //Floor
        newPattern = new TilePattern(this, SpriteLevel.Floor);
        // Floor accepts only Passable in slot five, while the ice cave floor accepts Passable |
        // NotPassable. The optional Arches, Vents and Grate groups below still use the wider
        // Passable | NotPassable value.
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        newPattern.AddTile(0);
        newPattern.AddTile(1);
        newPattern.AddTile(2);
        newPattern.AddTile(3);
        tilePatterns.Add(newPattern);
        
        //Wall
        newPattern = new TilePattern(this, SpriteLevel.Wall);
        // Same wall definition and tiles as the ice cave: Destructible in slot five only, with
        // tiles 4 and 5.
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        newPattern.AddTile(4);
        newPattern.AddTile(5);
        tilePatterns.Add(newPattern);
        
        //FloorVaried
        newPattern = new TilePattern(this, SpriteLevel.Floor);
        // FloorVaried passes exactly the same nine flags as Floor above, so any cell that fits one
        // fits the other. Only the tile lists differ: 0 to 3 there, and 51, 43 and 35 here, in
        // that order.
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        newPattern.AddTile(51);
        newPattern.AddTile(43);
        newPattern.AddTile(35);
        tilePatterns.Add(newPattern);
        
        //EnclosedFloor
        newPattern = new TilePattern(this, SpriteLevel.Floor);
        // Enclosed floor offers a single tile, 6, where the ice cave offers 7 and 6. The flags are
        // the same: Flyable in slot five and All elsewhere.
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        newPattern.AddTile(6);
        tilePatterns.Add(newPattern);
        
        //Edge
        newPattern = new TilePattern(this, SpriteLevel.Wall);
        // Edges pin one side slot to Passable | Flyable | NotDestructible, an open cell that is
        // not a wall. Tiles 8 to 11 match the same slots as in the ice cave.
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All);
        newPattern.AddTile(8);
        tilePatterns.Add(newPattern);
        newPattern = new TilePattern(this, SpriteLevel.Wall);
        // Slot 2 variant for tile 9; the next two patterns put the open mix in slot 4 for tile 10
        // and slot 6 for tile 11.
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        newPattern.AddTile(9);
        tilePatterns.Add(newPattern);
        newPattern = new TilePattern(this, SpriteLevel.Wall);
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        newPattern.AddTile(10);
        tilePatterns.Add(newPattern);
        newPattern = new TilePattern(this, SpriteLevel.Wall);
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All, GridFlags.All, GridFlags.All);
        newPattern.AddTile(11);
        tilePatterns.Add(newPattern);
        
        //Terrace
        newPattern = new TilePattern(this, SpriteLevel.Wall);
        // Terraces pin two side slots to the same open, non-wall mix. Tiles 16 to 19 cover the
        // four pairs.
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All, GridFlags.All, GridFlags.All);
        newPattern.AddTile(16);
        tilePatterns.Add(newPattern);
        newPattern = new TilePattern(this, SpriteLevel.Wall);
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All);
        newPattern.AddTile(17);
        tilePatterns.Add(newPattern);
        newPattern = new TilePattern(this, SpriteLevel.Wall);
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All);
        newPattern.AddTile(18);
        tilePatterns.Add(newPattern);
        newPattern = new TilePattern(this, SpriteLevel.Wall);
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        newPattern.AddTile(19);
        tilePatterns.Add(newPattern);
        
        //Corner
        newPattern = new TilePattern(this, SpriteLevel.Wall);
        // Corners need two Destructible sides and an open, non-wall diagonal between them,
        // matching tiles 24 to 27.
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible, GridFlags.All);
        newPattern.AddTile(24);
        tilePatterns.Add(newPattern);
        newPattern = new TilePattern(this, SpriteLevel.Wall);
        newPattern.SetFlagPattern(GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        newPattern.AddTile(25);
        tilePatterns.Add(newPattern);
        newPattern = new TilePattern(this, SpriteLevel.Wall);
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All);
        newPattern.AddTile(26);
        tilePatterns.Add(newPattern);
        newPattern = new TilePattern(this, SpriteLevel.Wall);
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible);
        newPattern.AddTile(27);
        tilePatterns.Add(newPattern);
        
        // -- Dividing Walls -- // 
        newPattern = new TilePattern(this, SpriteLevel.Floor);
        // Divider flags match the ice cave's: a Flyable centre plus Passable | NotPassable |
        // Destructible in slot 8 for tile 12, slot 2 for 13, slot 4 for 14 and slot 6 for 15. Here
        // tile 13 stands alone, without 46 beside it.
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.NotPassable | GridFlags.Destructible, GridFlags.All);
        newPattern.AddTile(12);
        tilePatterns.Add(newPattern);
        newPattern = new TilePattern(this, SpriteLevel.Floor);
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.Passable | GridFlags.NotPassable | GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        newPattern.AddTile(13);
        tilePatterns.Add(newPattern);
        newPattern = new TilePattern(this, SpriteLevel.Floor);
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.NotPassable | GridFlags.Destructible, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        newPattern.AddTile(14);
        tilePatterns.Add(newPattern);
        newPattern = new TilePattern(this, SpriteLevel.Floor);
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.Passable | GridFlags.NotPassable | GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All);
        newPattern.AddTile(15);
        tilePatterns.Add(newPattern);
        newPattern = new TilePattern(this, SpriteLevel.Floor);
        // The chasm crossing (exactly Passable|Flyable) is listed among the dividers here. It uses
        // tiles 38, 37 and 36 and the same centre flags as the ice cave chasm.
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.Exact, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        // Although it sits among the dividers, this pattern pins no outer slot. It is the only
        // pattern in this block whose eight outer slots are all left at All.
        newPattern.AddTile(38);
        newPattern.AddTile(37);
        newPattern.AddTile(36);
        tilePatterns.Add(newPattern);
        newPattern = new TilePattern(this, SpriteLevel.Floor);
        // Tile 20 pins slots 2 and 6 and stays at Floor level. Tiles 21 to 23 pin 6+8, 4+8 and 2+4
        // but are registered at SpriteLevel.Wall, whereas the ice cave registers all four at
        // Floor.
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.Passable | GridFlags.NotPassable | GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.Passable | GridFlags.NotPassable | GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All);
        newPattern.AddTile(20);
        tilePatterns.Add(newPattern);
        newPattern = new TilePattern(this, SpriteLevel.Wall);
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.Passable | GridFlags.NotPassable | GridFlags.Destructible, GridFlags.All, GridFlags.Passable | GridFlags.NotPassable | GridFlags.Destructible, GridFlags.All);
        newPattern.AddTile(21);
        tilePatterns.Add(newPattern);
        newPattern = new TilePattern(this, SpriteLevel.Wall);
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.NotPassable | GridFlags.Destructible, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.NotPassable | GridFlags.Destructible, GridFlags.All);
        newPattern.AddTile(22);
        tilePatterns.Add(newPattern);
        newPattern = new TilePattern(this, SpriteLevel.Wall);
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.Passable | GridFlags.NotPassable | GridFlags.Destructible, GridFlags.All, GridFlags.Passable | GridFlags.NotPassable | GridFlags.Destructible, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        newPattern.AddTile(23);
        tilePatterns.Add(newPattern);
        
        //// --- Bridges --- ///
        newPattern = new TilePattern(this, SpriteLevel.Wall);
        // Bridge slots and tiles 28 to 31 match the ice cave exactly: Flyable sides and centre,
        // with a Passable | NotPassable | Destructible diagonal. All four are added at
        // SpriteLevel.Wall instead of Floor.
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.Flyable, GridFlags.All, GridFlags.Passable | GridFlags.NotPassable | GridFlags.Destructible, GridFlags.Flyable, GridFlags.All);
        newPattern.AddTile(28);
        tilePatterns.Add(newPattern);
        newPattern = new TilePattern(this, SpriteLevel.Wall);
        newPattern.SetFlagPattern(GridFlags.Passable | GridFlags.NotPassable | GridFlags.Destructible, GridFlags.Flyable, GridFlags.All, GridFlags.Flyable, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        newPattern.AddTile(29);
        tilePatterns.Add(newPattern);
        newPattern = new TilePattern(this, SpriteLevel.Wall);
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.Flyable, GridFlags.Passable | GridFlags.NotPassable | GridFlags.Destructible, GridFlags.All, GridFlags.Flyable, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All);
        newPattern.AddTile(30);
        tilePatterns.Add(newPattern);
        newPattern = new TilePattern(this, SpriteLevel.Wall);
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.Flyable, GridFlags.All, GridFlags.Flyable, GridFlags.Passable | GridFlags.NotPassable | GridFlags.Destructible);
        newPattern.AddTile(31);
        tilePatterns.Add(newPattern);
        
        //Blockades of other patterns
        newPattern = new TilePattern(this, SpriteLevel.Effects);
        // This single blockade needs a Destructible slot 2 above a plain Passable centre, with
        // every other slot at All. Unlike the ice cave effects, slots 1 and 3 are free and the
        // centre does not include Flyable or NotDestructible. It is still a required pattern at
        // the Effects level.
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.Passable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        newPattern.AddTile(39);
        tilePatterns.Add(newPattern);
        
        //// -- Optional Patterns -- /////
        
        //Arches
        newPattern = new TilePattern(this, SpriteLevel.Floor, _minApplications: 26, _maxApplications: 66);
        // Arches here are a Floor-level decoration with Passable | NotPassable in slot five and
        // bounds 26 to 66. The ice cave arches are Wall-level with a Destructible centre. Only
        // tiles 33 and 34 are listed, each once.
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.NotPassable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        newPattern.AddTile(33);
        newPattern.AddTile(34);
        // As in the ice cave, every optional group here sets SetEffectFlag and no required group
        // does.
        newPattern.SetEffectFlag = true;
        optionalTilePatterns.Add(newPattern);
        
        //Vents
        newPattern = new TilePattern(this, SpriteLevel.Floor, _minApplications: 36, _maxApplications: 59);
        // Vents, with bounds 36 to 59, pass exactly the same flags as Arches and Grate, so all
        // three accept the same cells. Only their tiles and bounds tell them apart. The ice cave
        // vents use tiles 35, 36, 43 and 44; here those numbers go to FloorVaried, the chasm and
        // Grate, and vents take 41 and 42.
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.NotPassable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        newPattern.AddTile(41);
        newPattern.AddTile(42);
        newPattern.SetEffectFlag = true;
        optionalTilePatterns.Add(newPattern);
        
        //Grate
        newPattern = new TilePattern(this, SpriteLevel.Floor, _minApplications: 45, _maxApplications: 88);
        // Grate lists five tiles, 44, 52, 45, 53 and 54, in that order, with bounds 45 to 88.
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.NotPassable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        newPattern.AddTile(44);
        newPattern.AddTile(52);
        newPattern.AddTile(45);
        newPattern.AddTile(53);
        newPattern.AddTile(54);
        newPattern.SetEffectFlag = true;
        optionalTilePatterns.Add(newPattern);
        
        //Torches
        newPattern = new TilePattern(this, SpriteLevel.Wall, _minApplications: 45, _maxApplications: 60);
        // Torches are the only Wall-level optional group in this set. They ask for Destructible in
        // slot five, with bounds 45 to 60 and tiles 49 and 50. The ice cave torches allow only 1
        // to 2 applications.
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All); //Mosly wall
        newPattern.AddTile(49);
        newPattern.AddTile(50);
        newPattern.SetEffectFlag = true;
        optionalTilePatterns.Add(newPattern);
        
        // =-= Custom Tile Graphics =-= //
        customTileGraphics.Add(CustomTileGraphic.StairsUp, 32);
        customTileGraphics.Add(CustomTileGraphic.StairsDown, 40);
        customTileGraphics.Add(CustomTileGraphic.SignPost, 48);
        customTileGraphics.Add(CustomTileGraphic.AltarPlinth, 56);
    }
}
