/*
 * Builds the ice cave tile set entirely in its constructor. It hands Tileset a texture path and
 * two 8s, then fills tilePatterns with required groups, optionalTilePatterns with decoration
 * groups, and customTileGraphics with four fixed tile numbers. Each TilePattern pairs a sprite
 * level with nine GridFlags slots, set through SetFlagPattern, and a list of tile numbers from
 * AddTile. Within a group the patterns differ only in which outer slots carry an open or solid
 * requirement, so one slot arrangement maps to one or a few tile numbers. No state is kept beyond
 * what is added to those three collections.
 */
using UnityEngine;

public class IceCaveTileset : Tileset 
{
    /// <summary>
    /// Tileset's constructor runs with the texture path before any line below. The body then works
    /// in a fixed order: required groups, then optional groups, then custom graphics. Patterns are
    /// appended to the lists in the order written, so moving a block changes their list positions.
    /// Several groups overlap in what they accept. Which overlapping pattern wins for a cell is
    /// decided outside this constructor.
    /// </summary>
    public IceCaveTileset() : base("textures/Tilesets/iceCaveTileset", 8, 8)
    {
        TilePattern newPattern; //Used to add TilePatterns.
        
        //Floor
        newPattern = new TilePattern(this, SpriteLevel.Floor);
        // Only the fifth of the nine slots is constrained here. It accepts Passable | NotPassable,
        // and every other slot takes GridFlags.All. Tiles 0 to 3 are all choices for this one
        // arrangement.
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.NotPassable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        newPattern.AddTile(0);
        newPattern.AddTile(1);
        newPattern.AddTile(2);
        newPattern.AddTile(3);
        tilePatterns.Add(newPattern);
        
        //Wall
        newPattern = new TilePattern(this, SpriteLevel.Wall);
        // The Wall group asks for Destructible in slot five and nothing else. Every Edge, Terrace
        // and Corner pattern below keeps that same slot-five value. So all of them accept a subset
        // of the cells this pattern accepts, and they differ from it only by extra requirements on
        // the outer slots.
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        newPattern.AddTile(4);
        newPattern.AddTile(5);
        tilePatterns.Add(newPattern);
        
        //Edge
        newPattern = new TilePattern(this, SpriteLevel.Wall);
        // Edges add one Passable | Flyable slot to the wall centre. Tile 8 puts it in slot 8, tile
        // 9 in slot 2, tile 10 in slot 4 and tile 11 in slot 6. Read as three rows of three, these
        // are the four slots that share a side with the middle.
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.Flyable, GridFlags.All);
        newPattern.AddTile(8);
        tilePatterns.Add(newPattern);
        newPattern = new TilePattern(this, SpriteLevel.Wall);
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.Passable | GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        newPattern.AddTile(9);
        tilePatterns.Add(newPattern);
        newPattern = new TilePattern(this, SpriteLevel.Wall);
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.Flyable, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        newPattern.AddTile(10);
        tilePatterns.Add(newPattern);
        newPattern = new TilePattern(this, SpriteLevel.Wall);
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All);
        newPattern.AddTile(11);
        tilePatterns.Add(newPattern);
        
        //Terrace
        newPattern = new TilePattern(this, SpriteLevel.Wall);
        // Terraces combine two of the edge slots. Tile 16 uses slots 2 and 6, 17 uses 6 and 8, 18
        // uses 4 and 8, and 19 uses 2 and 4. In a three-by-three reading each pair is two
        // neighbouring sides, never opposite ones (2 with 8, or 4 with 6).
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.Passable | GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All);
        newPattern.AddTile(16);
        tilePatterns.Add(newPattern);
        newPattern = new TilePattern(this, SpriteLevel.Wall);
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable, GridFlags.All, GridFlags.Passable | GridFlags.Flyable, GridFlags.All);
        newPattern.AddTile(17);
        tilePatterns.Add(newPattern);
        newPattern = new TilePattern(this, SpriteLevel.Wall);
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.Flyable, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.Flyable, GridFlags.All);
        newPattern.AddTile(18);
        tilePatterns.Add(newPattern);
        newPattern = new TilePattern(this, SpriteLevel.Wall);
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.Passable | GridFlags.Flyable, GridFlags.All, GridFlags.Passable | GridFlags.Flyable, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        newPattern.AddTile(19);
        tilePatterns.Add(newPattern);
        
        //Corner
        newPattern = new TilePattern(this, SpriteLevel.Wall);
        // Corners flip the requirement: two side slots must be Destructible and the single open
        // slot is a diagonal. Tile 24 needs slots 4 and 8 solid with slot 7 open. Tile 25 needs
        // slots 2 and 4 with slot 1, tile 26 needs slots 2 and 6 with slot 3, and tile 27 needs
        // slots 6 and 8 with slot 9. In each of the four, the open diagonal is the one lying
        // between the two solid sides.
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.Passable | GridFlags.Flyable, GridFlags.Destructible, GridFlags.All);
        newPattern.AddTile(24);
        tilePatterns.Add(newPattern);
        newPattern = new TilePattern(this, SpriteLevel.Wall);
        newPattern.SetFlagPattern(GridFlags.Passable | GridFlags.Flyable, GridFlags.Destructible, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        newPattern.AddTile(25);
        tilePatterns.Add(newPattern);
        newPattern = new TilePattern(this, SpriteLevel.Wall);
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All);
        newPattern.AddTile(26);
        tilePatterns.Add(newPattern);
        newPattern = new TilePattern(this, SpriteLevel.Wall);
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable);
        newPattern.AddTile(27);
        tilePatterns.Add(newPattern);
        
        //EnclosedFloor
        newPattern = new TilePattern(this, SpriteLevel.Floor);
        // Enclosed floor requires Flyable in slot five and leaves every other slot at All. It is
        // drawn at Floor level like the normal floor, with tiles 7 and 6 added in that order.
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        newPattern.AddTile(7);
        newPattern.AddTile(6);
        tilePatterns.Add(newPattern);
        
        // -- Dividing Walls -- // 
        newPattern = new TilePattern(this, SpriteLevel.Floor);
        // Dividing walls keep the Flyable centre of the enclosed floor. They add one or two slots
        // that accept Passable | NotPassable | Destructible. Tile 12 pins slot 8, tile 14 slot 4,
        // tile 15 slot 6, and tiles 46 and 13 slot 2. Tiles 20 to 23 pin the pairs 2+6, 6+8, 4+8
        // and 2+4, the same pairs the terraces use for tiles 16 to 19.
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.NotPassable | GridFlags.Destructible, GridFlags.All);
        newPattern.AddTile(12);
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
        // This is the only divider with two tiles; 46 is added before 13.
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.Passable | GridFlags.NotPassable | GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        newPattern.AddTile(46);
        newPattern.AddTile(13);
        tilePatterns.Add(newPattern);
        newPattern = new TilePattern(this, SpriteLevel.Floor);
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.Passable | GridFlags.NotPassable | GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.Passable | GridFlags.NotPassable | GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All);
        newPattern.AddTile(20);
        tilePatterns.Add(newPattern);
        newPattern = new TilePattern(this, SpriteLevel.Floor);
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.Passable | GridFlags.NotPassable | GridFlags.Destructible, GridFlags.All, GridFlags.Passable | GridFlags.NotPassable | GridFlags.Destructible, GridFlags.All);
        newPattern.AddTile(21);
        tilePatterns.Add(newPattern);
        newPattern = new TilePattern(this, SpriteLevel.Floor);
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.NotPassable | GridFlags.Destructible, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.NotPassable | GridFlags.Destructible, GridFlags.All);
        newPattern.AddTile(22);
        tilePatterns.Add(newPattern);
        newPattern = new TilePattern(this, SpriteLevel.Floor);
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.Passable | GridFlags.NotPassable | GridFlags.Destructible, GridFlags.All, GridFlags.Passable | GridFlags.NotPassable | GridFlags.Destructible, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        newPattern.AddTile(23);
        tilePatterns.Add(newPattern);
        
        // -- Chasm -- //
        newPattern = new TilePattern(this, SpriteLevel.Floor);
        // Chasm crossing cells are exactly Passable|Flyable on the centre, and any of tiles 37, 38 or
        // 45 is used.
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.Exact, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        newPattern.AddTile(37);
        newPattern.AddTile(38);
        newPattern.AddTile(45);
        tilePatterns.Add(newPattern);
        
        // --- Bridges ---- //
        newPattern = new TilePattern(this, SpriteLevel.Floor);
        // Bridges reuse the corner layout with different flags. The two side slots and the centre
        // must be Flyable, and the diagonal slot accepts Passable | NotPassable | Destructible.
        // Tile 28 uses sides 4 and 8 with diagonal 7, 29 uses sides 2 and 4 with diagonal 1, 30
        // uses sides 2 and 6 with diagonal 3, and 31 uses sides 6 and 8 with diagonal 9. This
        // matches corner tiles 24 to 27 slot for slot.
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.Flyable, GridFlags.All, GridFlags.Passable | GridFlags.NotPassable | GridFlags.Destructible, GridFlags.Flyable, GridFlags.All);
        newPattern.AddTile(28);
        tilePatterns.Add(newPattern);
        newPattern = new TilePattern(this, SpriteLevel.Floor);
        newPattern.SetFlagPattern(GridFlags.Passable | GridFlags.NotPassable | GridFlags.Destructible, GridFlags.Flyable, GridFlags.All, GridFlags.Flyable, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        newPattern.AddTile(29);
        tilePatterns.Add(newPattern);
        newPattern = new TilePattern(this, SpriteLevel.Floor);
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.Flyable, GridFlags.Passable | GridFlags.NotPassable | GridFlags.Destructible, GridFlags.All, GridFlags.Flyable, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All);
        newPattern.AddTile(30);
        tilePatterns.Add(newPattern);
        newPattern = new TilePattern(this, SpriteLevel.Floor);
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.Flyable, GridFlags.All, GridFlags.Flyable, GridFlags.Passable | GridFlags.NotPassable | GridFlags.Destructible);
        newPattern.AddTile(31);
        tilePatterns.Add(newPattern);
        
        // -- The edges of other patterns -- //
        newPattern = new TilePattern(this, SpriteLevel.Effects);
        // Effects patterns need a centre that is Passable or Flyable, not Destructible, and a Destructible or
        // open mix across the first three slots. The other slots are unconstrained.
        newPattern.SetFlagPattern(GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        // Together with tiles 47, 54 and 55 below, this covers all four combinations of slots 1
        // and 3 next to a Destructible slot 2. Both are solid here, both are open for 47, only
        // slot 1 is solid for 54, and only slot 3 is solid for 55. All four sit at the Effects
        // level in the required list, not the optional one.
        newPattern.AddTile(39);
        tilePatterns.Add(newPattern);
        newPattern = new TilePattern(this, SpriteLevel.Effects);
        // Tile 47 wants a Destructible middle in the first row and open cells on both sides of
        // it. Tiles 54 and 55 each swap one of those sides for Destructible.
        newPattern.SetFlagPattern(GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        newPattern.AddTile(47);
        tilePatterns.Add(newPattern);
        newPattern = new TilePattern(this, SpriteLevel.Effects);
        newPattern.SetFlagPattern(GridFlags.Destructible, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        newPattern.AddTile(54);
        tilePatterns.Add(newPattern);
        newPattern = new TilePattern(this, SpriteLevel.Effects);
        newPattern.SetFlagPattern(GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        newPattern.AddTile(55);
        tilePatterns.Add(newPattern);
        
        //// -- Optional Patterns -- /////
        
        //Arches
        newPattern = new TilePattern(this, SpriteLevel.Wall, _minApplications: 2, _maxApplications: 40);
        // Optional groups go into optionalTilePatterns and carry application bounds; arches take 2
        // to 40. Their slot pattern equals the required Wall group's, Destructible in slot five
        // only. Six entries are added: 33, 34, 41, 42, 41, 42. So 41 and 42 each appear twice in
        // this pattern's list.
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All); //Mosly wall
        newPattern.AddTile(33);
        newPattern.AddTile(34);
        newPattern.AddTile(41);
        newPattern.AddTile(42);
        newPattern.AddTile(41);
        newPattern.AddTile(42);
        // SetEffectFlag is set true on every optional pattern in this file and on none of the
        // required ones.
        newPattern.SetEffectFlag = true;
        optionalTilePatterns.Add(newPattern);
        
        //Vents
        newPattern = new TilePattern(this, SpriteLevel.Floor, _minApplications: 35, _maxApplications: 111);
        // Vents use the normal floor's slot-five value, Passable | NotPassable, and the widest
        // bounds in this file, 35 to 111. Their four tiles 35, 36, 43 and 44 are added at Floor
        // level.
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.NotPassable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All); //Mostly Floor
        newPattern.AddTile(35);
        newPattern.AddTile(36);
        newPattern.AddTile(43);
        newPattern.AddTile(44);
        newPattern.SetEffectFlag = true;
        optionalTilePatterns.Add(newPattern);
        
        //Torches
        newPattern = new TilePattern(this, SpriteLevel.Wall, _minApplications: 1, _maxApplications: 2);
        // Torches share the arches' wall flags but have the narrowest bounds here, 1 to 2, and two
        // tiles, 50 and 52.
        newPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All); //Mostly wall
        newPattern.AddTile(50);
        newPattern.AddTile(52);
        newPattern.SetEffectFlag = true;
        optionalTilePatterns.Add(newPattern);
        
        // =-= Custom Tile Graphics =-= //
        customTileGraphics.Add(CustomTileGraphic.StairsUp, 32);
        customTileGraphics.Add(CustomTileGraphic.StairsDown, 40);
        customTileGraphics.Add(CustomTileGraphic.SignPost, 48);
        customTileGraphics.Add(CustomTileGraphic.AltarPlinth, 56);
    }
}
