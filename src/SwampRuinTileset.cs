/*
 * Builds the swamp-ruin tileset by filling collections inherited from Tileset with tile patterns.
 * Each TilePattern gets a sprite level and two numbers, a nine-value flag layout through
 * SetFlagPattern, and one or more tile numbers through AddTile, and is then added to tilePatterns
 * or optionalTilePatterns. All 30 entries in tilePatterns pass -1, -1 to the TilePattern
 * constructor. Each of the 8 entries in optionalTilePatterns passes its own pair of numbers and
 * sets SetEffectFlag to true. The constructor ends by mapping four CustomTileGraphic values to
 * tile numbers in customTileGraphics.
 */
using UnityEngine;

/// <summary>
/// Declares no fields of its own; every value it sets up goes into the inherited tilePatterns,
/// optionalTilePatterns and customTileGraphics collections.
/// </summary>
public class SwampRuinTileset : Tileset {
   
    /// <summary>
    /// The base Tileset constructor gets the texture path and the numbers 8 and 8, and it runs
    /// before any of the pattern setup below.
    /// </summary>
    public SwampRuinTileset() : base("textures/Tilesets/swampRuinTileset", 8, 8) {

        //Floors
        TilePattern floor1 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        floor1.SetFlagPattern(
          GridFlags.All, GridFlags.All, GridFlags.All,
          GridFlags.All, GridFlags.Passable, GridFlags.All,
          GridFlags.All, GridFlags.All, GridFlags.All);
        // One pattern can carry several tile numbers; this one gets four, 0 through 3.
        floor1.AddTile(0);
        floor1.AddTile(1);
        floor1.AddTile(2);
        floor1.AddTile(3);
        this.tilePatterns.Add(floor1);

        //Wall 1
        TilePattern wall = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        wall.SetFlagPattern(
          GridFlags.All, GridFlags.All, GridFlags.All,
          GridFlags.All, GridFlags.Destructible, GridFlags.All,
          GridFlags.All, GridFlags.All, GridFlags.All);

        wall.AddTile(4);
        wall.AddTile(5);
        this.tilePatterns.Add(wall);

        //Floor 2
        TilePattern floor2 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        floor2.SetFlagPattern(
          GridFlags.All, GridFlags.All, GridFlags.All,
          GridFlags.All, GridFlags.Flyable, GridFlags.All,
          GridFlags.All, GridFlags.All, GridFlags.All);
        floor2.AddTile(6);
        floor2.AddTile(7);
        this.tilePatterns.Add(floor2);

        // wall01 through wall04 copy the plain wall layout and put the raw value (GridFlags)266 in
        // one edge slot. That slot is the bottom for wall01, the top for wall02, the left for
        // wall03 and the right for wall04, with tiles 8, 9, 10 and 11 in that order.
        TilePattern wall01 = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        wall01.SetFlagPattern(
          GridFlags.All, GridFlags.All, GridFlags.All,
          GridFlags.All, GridFlags.Destructible, GridFlags.All,
          GridFlags.All, (GridFlags)266, GridFlags.All);
        wall01.AddTile(8);
        this.tilePatterns.Add(wall01);

        TilePattern wall02 = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        wall02.SetFlagPattern(
          GridFlags.All, (GridFlags)266, GridFlags.All,
          GridFlags.All, GridFlags.Destructible, GridFlags.All,
          GridFlags.All, GridFlags.All, GridFlags.All);
        wall02.AddTile(9);
        this.tilePatterns.Add(wall02);

        TilePattern wall03 = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        wall03.SetFlagPattern(
          GridFlags.All, GridFlags.All, GridFlags.All,
          (GridFlags)266, GridFlags.Destructible, GridFlags.All,
          GridFlags.All, GridFlags.All, GridFlags.All);

        wall03.AddTile(10);
        this.tilePatterns.Add(wall03);

        TilePattern wall04 = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        wall04.SetFlagPattern(
          GridFlags.All, GridFlags.All, GridFlags.All,
          GridFlags.All, GridFlags.Destructible, (GridFlags)266,
          GridFlags.All, GridFlags.All, GridFlags.All);
        wall04.AddTile(11);
        this.tilePatterns.Add(wall04);

        // wall05 through wall08 put (GridFlags)266 in two edge slots that meet at a corner. These
        // are top and right for wall05 (tile 16), right and bottom for wall06 (17), left and
        // bottom for wall07 (18), and top and left for wall08 (19).
        TilePattern wall05 = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        wall05.SetFlagPattern(
          GridFlags.All, (GridFlags)266, GridFlags.All,
          GridFlags.All, GridFlags.Destructible, (GridFlags)266,
          GridFlags.All, GridFlags.All, GridFlags.All);
        wall05.AddTile(16);
        this.tilePatterns.Add(wall05);

        TilePattern wall06 = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        wall06.SetFlagPattern(
          GridFlags.All, GridFlags.All, GridFlags.All,
          GridFlags.All, GridFlags.Destructible, (GridFlags)266,
          GridFlags.All, (GridFlags)266, GridFlags.All);
        wall06.AddTile(17);
        this.tilePatterns.Add(wall06);

        TilePattern wall07 = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        wall07.SetFlagPattern(
          GridFlags.All, GridFlags.All, GridFlags.All,
          (GridFlags)266, GridFlags.Destructible, GridFlags.All,
          GridFlags.All, (GridFlags)266, GridFlags.All);
        wall07.AddTile(18);
        this.tilePatterns.Add(wall07);

        TilePattern wall08 = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        wall08.SetFlagPattern(
          GridFlags.All, (GridFlags)266, GridFlags.All,
          (GridFlags)266, GridFlags.Destructible, GridFlags.All,
          GridFlags.All, GridFlags.All, GridFlags.All);
        wall08.AddTile(19);
        this.tilePatterns.Add(wall08);

        // wall09 through wall12 mark two edge slots Destructible and put (GridFlags)266 in the
        // corner slot between them. wall09 uses left, bottom and bottom-left (tile 24), and wall10
        // uses left, top and top-left (25). wall11 uses top, right and top-right (26), and wall12
        // uses right, bottom and bottom-right (27).
        TilePattern wall09 = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        wall09.SetFlagPattern(
          GridFlags.All, GridFlags.All, GridFlags.All,
          GridFlags.Destructible, GridFlags.Destructible, GridFlags.All,
          (GridFlags)266, GridFlags.Destructible, GridFlags.All);
        wall09.AddTile(24);
        this.tilePatterns.Add(wall09);

        TilePattern wall10 = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        wall10.SetFlagPattern(
          (GridFlags)266, GridFlags.Destructible, GridFlags.All,
          GridFlags.Destructible, GridFlags.Destructible, GridFlags.All,
          GridFlags.All, GridFlags.All, GridFlags.All);
        wall10.AddTile(25);
        this.tilePatterns.Add(wall10);

        TilePattern wall11 = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        wall11.SetFlagPattern(
          GridFlags.All, GridFlags.Destructible, (GridFlags)266,
          GridFlags.All, GridFlags.Destructible, GridFlags.Destructible,
          GridFlags.All, GridFlags.All, GridFlags.All);
        wall11.AddTile(26);
        this.tilePatterns.Add(wall11);

        TilePattern wall12 = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        wall12.SetFlagPattern(
          GridFlags.All, GridFlags.All, GridFlags.All,
          GridFlags.All, GridFlags.Destructible, GridFlags.Destructible,
          GridFlags.All, GridFlags.Destructible, (GridFlags)266);
        wall12.AddTile(27);
        this.tilePatterns.Add(wall12);

        //floor
        TilePattern floor3 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        floor3.SetFlagPattern(
          GridFlags.All, GridFlags.All, GridFlags.All,
          GridFlags.All, (GridFlags)264, GridFlags.All,
          GridFlags.All, (GridFlags)2051, GridFlags.All);
        floor3.AddTile(12);

        this.tilePatterns.Add(floor3);

        TilePattern floor4 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        floor4.SetFlagPattern(
          GridFlags.All, (GridFlags)2051, GridFlags.All,
          GridFlags.All, (GridFlags)264, GridFlags.All,
          GridFlags.All, GridFlags.All, GridFlags.All);
        floor4.AddTile(13);

        this.tilePatterns.Add(floor4);

        TilePattern floor5 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        floor5.SetFlagPattern(
          GridFlags.All, GridFlags.All, GridFlags.All,
          (GridFlags)2051, (GridFlags)264, GridFlags.All,
          GridFlags.All, GridFlags.All, GridFlags.All);
        floor5.AddTile(14);

        this.tilePatterns.Add(floor5);

        TilePattern floor6 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        floor6.SetFlagPattern(
          GridFlags.All, GridFlags.All, GridFlags.All,
          GridFlags.All, (GridFlags)264, (GridFlags)2051,
          GridFlags.All, GridFlags.All, GridFlags.All);
        floor6.AddTile(15);

        this.tilePatterns.Add(floor6);

        // floor7 through floor10 put (GridFlags)2051 in two edge slots meeting at a corner. These
        // are top and right (tile 20), right and bottom (21), left and bottom (22), and top and
        // left (23).
        TilePattern floor7 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        floor7.SetFlagPattern(
          GridFlags.All, (GridFlags)2051, GridFlags.All,
          GridFlags.All, (GridFlags)264, (GridFlags)2051,
          GridFlags.All, GridFlags.All, GridFlags.All);
        floor7.AddTile(20);

        this.tilePatterns.Add(floor7);

        TilePattern floor8 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        floor8.SetFlagPattern(
          GridFlags.All, GridFlags.All, GridFlags.All,
          GridFlags.All, (GridFlags)264, (GridFlags)2051,
          GridFlags.All, (GridFlags)2051, GridFlags.All);
        floor8.AddTile(21);

        this.tilePatterns.Add(floor8);

        TilePattern floor9 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        floor9.SetFlagPattern(
          GridFlags.All, GridFlags.All, GridFlags.All,
          (GridFlags)2051, (GridFlags)264, GridFlags.All,
          GridFlags.All, (GridFlags)2051, GridFlags.All);
        floor9.AddTile(22);

        this.tilePatterns.Add(floor9);

        TilePattern floor10 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        floor10.SetFlagPattern(
          GridFlags.All, (GridFlags)2051, GridFlags.All,
          (GridFlags)2051, (GridFlags)264, GridFlags.All,
          GridFlags.All, GridFlags.All, GridFlags.All);
        floor10.AddTile(23);

        this.tilePatterns.Add(floor10);

        // floor11 through floor14 follow the layout of wall09 through wall12, with (GridFlags)264
        // in place of Destructible and (GridFlags)2051 in place of (GridFlags)266. The corner slot
        // is bottom-left for floor11 (tile 28), top-left for floor12 (29), top-right for floor13
        // (30) and bottom-right for floor14 (31).
        TilePattern floor11 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        floor11.SetFlagPattern(
          GridFlags.All, GridFlags.All, GridFlags.All,
          (GridFlags)264, (GridFlags)264, GridFlags.All,
          (GridFlags)2051, (GridFlags)264, GridFlags.All);
        floor11.AddTile(28);

        this.tilePatterns.Add(floor11);

        TilePattern floor12 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        floor12.SetFlagPattern(
          (GridFlags)2051, (GridFlags)264, GridFlags.All,
          (GridFlags)264, (GridFlags)264, GridFlags.All,
          GridFlags.All, GridFlags.All, GridFlags.All);
        floor12.AddTile(29);

        this.tilePatterns.Add(floor12);

        TilePattern floor13 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        floor13.SetFlagPattern(
          GridFlags.All, (GridFlags)264, (GridFlags)2051,
          GridFlags.All, (GridFlags)264, (GridFlags)264,
          GridFlags.All, GridFlags.All, GridFlags.All);
        floor13.AddTile(30);

        this.tilePatterns.Add(floor13);

        TilePattern floor14 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        floor14.SetFlagPattern(
          GridFlags.All, GridFlags.All, GridFlags.All,
          GridFlags.All, (GridFlags)264, (GridFlags)264,
          GridFlags.All, (GridFlags)264, (GridFlags)2051);
        floor14.AddTile(31);

        this.tilePatterns.Add(floor14);

        // Only the middle slot differs from GridFlags.All, holding the raw value (GridFlags)42.
        // Its three tile numbers are added in the order 45, 37, 38.
        TilePattern floor15 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        floor15.SetFlagPattern(
          GridFlags.All, GridFlags.All, GridFlags.All,
          GridFlags.All, (GridFlags)42, GridFlags.All,
          GridFlags.All, GridFlags.All, GridFlags.All);

        floor15.AddTile(45);
        floor15.AddTile(37);
        floor15.AddTile(38);

        this.tilePatterns.Add(floor15);

        // Created at SpriteLevel.Effects rather than Floor. It sets GridFlags.Destructible in the
        // top slot, puts the raw value (GridFlags)10 in the middle, and has the single tile 49.
        TilePattern floor16 = new TilePattern(this, SpriteLevel.Effects, -1, -1);
        floor16.SetFlagPattern(
          GridFlags.All, GridFlags.Destructible, GridFlags.All,
          GridFlags.All, (GridFlags)10, GridFlags.All,
          GridFlags.All, GridFlags.All, GridFlags.All);
        floor16.AddTile(49);
        this.tilePatterns.Add(floor16);

        // Uses the plain wall layout at the Wall level. It makes seven AddTile calls, which cover
        // the four tile numbers 60 through 63, with 61, 62 and 63 each passed twice.
        TilePattern fuzzy = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        fuzzy.SetFlagPattern(
          GridFlags.All, GridFlags.All, GridFlags.All,
          GridFlags.All, GridFlags.Destructible, GridFlags.All,
          GridFlags.All, GridFlags.All, GridFlags.All);

        fuzzy.AddTile(61);
        fuzzy.AddTile(62);
        fuzzy.AddTile(63);

        fuzzy.AddTile(60);
        fuzzy.AddTile(61);
        fuzzy.AddTile(62);
        fuzzy.AddTile(63);
        this.tilePatterns.Add(fuzzy);

        // First of the patterns added to optionalTilePatterns. Its layout matches floor2, with
        // Flyable in the middle slot, but it passes 59 and 90 instead of -1 and -1. It holds tiles
        // 47 and 39.
        TilePattern optFloor1 = new TilePattern(this, SpriteLevel.Floor, 59, 90);
        optFloor1.SetFlagPattern(
          GridFlags.All, GridFlags.All, GridFlags.All,
          GridFlags.All, GridFlags.Flyable, GridFlags.All,
          GridFlags.All, GridFlags.All, GridFlags.All);

        optFloor1.AddTile(47);
        optFloor1.AddTile(39);
        // Each pattern added to optionalTilePatterns sets this property to true before it is
        // added.
        optFloor1.SetEffectFlag = true;
        this.optionalTilePatterns.Add(optFloor1);

        // Drawn at the Wall level. The whole middle row of the layout is Destructible and the slot
        // below the middle is Passable. It holds the single tile 34 and passes 31 and 47.
        TilePattern vent = new TilePattern(this, SpriteLevel.Wall, 31, 47);
        vent.SetFlagPattern(
          GridFlags.All, GridFlags.All, GridFlags.All,
          GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible,
          GridFlags.All, GridFlags.Passable, GridFlags.All);
        vent.AddTile(34);
        vent.SetEffectFlag = true;
        this.optionalTilePatterns.Add(vent);

        // The middle slot holds the raw value (GridFlags)34, and the pattern gets four tile
        // numbers: 41, 42, 43 and 35.
        TilePattern optFloor2 = new TilePattern(this, SpriteLevel.Floor, 51, 130);
        optFloor2.SetFlagPattern(
          GridFlags.All, GridFlags.All, GridFlags.All,
          GridFlags.All, (GridFlags)34, GridFlags.All,
          GridFlags.All, GridFlags.All, GridFlags.All);
        optFloor2.AddTile(41);
        optFloor2.AddTile(42);
        optFloor2.AddTile(43);
        optFloor2.AddTile(35);
        optFloor2.SetEffectFlag = true;
        this.optionalTilePatterns.Add(optFloor2);

        // The middle slot holds the raw value (GridFlags)40, and the pattern gets tiles 36 and 44.
        // optFloor04 through optFloor06 below use the same middle value.
        TilePattern optFloor3 = new TilePattern(this, SpriteLevel.Floor, 65, 96);
        optFloor3.SetFlagPattern(
          GridFlags.All, GridFlags.All, GridFlags.All,
          GridFlags.All, (GridFlags)40, GridFlags.All,
          GridFlags.All, GridFlags.All, GridFlags.All);
        optFloor3.AddTile(36);
        optFloor3.AddTile(44);
        optFloor3.SetEffectFlag = true;
        this.optionalTilePatterns.Add(optFloor3);

        // optFloor04 through optFloor06 add a full row or column of the raw value (GridFlags)3,
        // with Flyable in the two slots beside the middle along that line. optFloor04 uses the top
        // row, with Flyable left and right of the middle (tile 50). optFloor05 uses the left
        // column, with Flyable above and below (51). optFloor06 uses the right column, also with
        // Flyable above and below (52).
        TilePattern optFloor04 = new TilePattern(this, SpriteLevel.Floor, 38, 71);
        optFloor04.SetFlagPattern(
          (GridFlags)3, (GridFlags)3, (GridFlags)3,
          GridFlags.Flyable, (GridFlags)40, GridFlags.Flyable,
          GridFlags.All, GridFlags.All, GridFlags.All);
        optFloor04.AddTile(50);
        optFloor04.SetEffectFlag = true;
        this.optionalTilePatterns.Add(optFloor04);

        TilePattern optFloor05 = new TilePattern(this, SpriteLevel.Floor, 72, 97);
        optFloor05.SetFlagPattern(
          (GridFlags)3, GridFlags.Flyable, GridFlags.All,
          (GridFlags)3, (GridFlags)40, GridFlags.All,
          (GridFlags)3, GridFlags.Flyable, GridFlags.All);
        optFloor05.AddTile(51);
        optFloor05.SetEffectFlag = true;
        this.optionalTilePatterns.Add(optFloor05);

        TilePattern optFloor06 = new TilePattern(this, SpriteLevel.Floor, 111, 162);
        optFloor06.SetFlagPattern(
          GridFlags.All, GridFlags.Flyable, (GridFlags)3,
          GridFlags.All, (GridFlags)40, (GridFlags)3,
          GridFlags.All, GridFlags.Flyable, (GridFlags)3);
        optFloor06.AddTile(52);
        optFloor06.SetEffectFlag = true;
        this.optionalTilePatterns.Add(optFloor06);

        // Repeats the plain wall layout with Destructible in the middle, but as an optional
        // pattern passing 71 and 105, with tiles 53, 54 and 55.
        TilePattern optWall01 = new TilePattern(this, SpriteLevel.Wall, 71, 105);
        optWall01.SetFlagPattern(
          GridFlags.All, GridFlags.All, GridFlags.All,
          GridFlags.All, GridFlags.Destructible, GridFlags.All,
          GridFlags.All, GridFlags.All, GridFlags.All);
        optWall01.AddTile(53);
        optWall01.AddTile(54);
        optWall01.AddTile(55);
        optWall01.SetEffectFlag = true;

        this.optionalTilePatterns.Add(optWall01);

        // Each of the four CustomTileGraphic values is paired with its own tile number: 56, 48, 40
        // and 32.
        this.customTileGraphics.Add(CustomTileGraphic.AltarPlinth, 56);
        this.customTileGraphics.Add(CustomTileGraphic.SignPost, 48);
        this.customTileGraphics.Add(CustomTileGraphic.StairsDown, 40);
        this.customTileGraphics.Add(CustomTileGraphic.StairsUp, 32);
    }
}
