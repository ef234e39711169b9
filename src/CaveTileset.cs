/// <summary>Tileset for cave dungeons</summary>
public class CaveTileset : Tileset {

    /// <summary>
    /// Builds every pattern at construction. Each block creates a TilePattern, sets nine flag
    /// requirements, appends one or more tile indices and adds the pattern to tilePatterns; the
    /// last four blocks add to optionalTilePatterns instead. The variable floor gets a new
    /// TilePattern before each block, so patterns already added are left as they were. With the 8
    /// by 8 sheet passed to the base, the indices used below run from 0 to 63.
    /// </summary>
    public CaveTileset()
        : base("textures/Tilesets/normalCaveTileset", 8, 8) //confirmed SIZE 8 x 8
    {

        //0-3 floor
        TilePattern floor = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // Of the nine flag arguments, the fifth is the cell's own requirement and the other eight
        // are its neighbours, as the bridge comment below states. Here only the fifth is set, to
        // Passable, and every other slot stays GridFlags.All.
        floor.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        floor.AddTile(0);
        floor.AddTile(1);
        floor.AddTile(2);
        floor.AddTile(3);
        tilePatterns.Add(floor);

        //4-5 wall
        floor = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        // This is the wall counterpart of the plain floor: the fifth slot asks for Destructible
        // and no neighbour slot is constrained.
        floor.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        floor.AddTile(4);
        floor.AddTile(5);
        tilePatterns.Add(floor);

        //6-7 floor
        floor = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // It has the same shape as the first floor pattern but asks for Flyable in the fifth slot
        // instead of Passable, and carries tiles 6 and 7.
        floor.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        floor.AddTile(6);
        floor.AddTile(7);
        tilePatterns.Add(floor);

        //8 wall - up
        floor = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        // Tiles 8 to 11 each ask for a Destructible centre and exactly one Passable | Flyable |
        // NotDestructible neighbour. That neighbour is slot 8 here, slot 2 for tile 9, slot 4 for
        // tile 10 and slot 6 for tile 11.
        floor.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All);
        floor.AddTile(8);
        tilePatterns.Add(floor);

        //9 - left
        floor = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        floor.SetFlagPattern(GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        floor.AddTile(9);
        tilePatterns.Add(floor);

        //10 - right
        floor = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        floor.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        floor.AddTile(10);
        tilePatterns.Add(floor);

        //11 - down
        floor = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        floor.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All, GridFlags.All, GridFlags.All);
        floor.AddTile(11);
        tilePatterns.Add(floor);

        //16 - horizontal wall
        floor = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        // Tiles 16 to 19 need two open neighbours around a Destructible centre. These are slots 2
        // and 6 here, 6 and 8 for tile 17, 4 and 8 for tile 18, and 2 and 4 for tile 19.
        floor.SetFlagPattern(GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All, GridFlags.All, GridFlags.All);
        floor.AddTile(16);
        tilePatterns.Add(floor);

        //17 - vertical wall
        floor = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        floor.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All);
        floor.AddTile(17);
        tilePatterns.Add(floor);

        //18 - corner TL
        floor = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        floor.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All);
        floor.AddTile(18);
        tilePatterns.Add(floor);

        //19 - corner TR
        floor = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        floor.SetFlagPattern(GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        floor.AddTile(19);
        tilePatterns.Add(floor);

        //24 - T D
        floor = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        // Tiles 24 to 27 each combine one open slot with two Destructible neighbours. Tile 24
        // needs slot 7 open with slots 4 and 8 Destructible, and tile 25 needs slot 1 open with 2
        // and 4 Destructible. Tile 26 needs slot 3 open with 2 and 6, and tile 27 needs slot 9
        // open with 6 and 8.
        floor.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible, GridFlags.All);
        floor.AddTile(24);
        tilePatterns.Add(floor);

        //25 - index 3 - L
        floor = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        floor.SetFlagPattern(GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        floor.AddTile(25);
        tilePatterns.Add(floor);

        //26 - index 4 - R
        floor = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        floor.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All);
        floor.AddTile(26);
        tilePatterns.Add(floor);

        //27 - index 5
        floor = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        floor.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible);
        floor.AddTile(27);
        tilePatterns.Add(floor);

        //12-15
        floor = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // Tiles 12 to 15 are floor cells needing Flyable | NotDestructible in the centre and one
        // neighbour of Destructible | Passable | NotFlyable. That neighbour is slot 8 here, then
        // slot 2, slot 4 and slot 6 in the next three blocks.
        floor.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All, GridFlags.All, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.All);
        // Each pattern in this group and the next adds its base tile twice and a second tile once,
        // for example 12, 12, 52. The base tile therefore fills two of the three entries, and the
        // second tile is always the base plus 40.
        floor.AddTile(12);
        floor.AddTile(12);
        floor.AddTile(52);
        tilePatterns.Add(floor);

        floor = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        floor.SetFlagPattern(GridFlags.All, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.All, GridFlags.All, GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        floor.AddTile(13);
        floor.AddTile(13);
        floor.AddTile(53);
        tilePatterns.Add(floor);

        floor = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        floor.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        floor.AddTile(14);
        floor.AddTile(14);
        floor.AddTile(54);
        tilePatterns.Add(floor);

        floor = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        floor.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.All, GridFlags.All, GridFlags.All);
        floor.AddTile(15);
        floor.AddTile(15);
        floor.AddTile(55);
        tilePatterns.Add(floor);

        //20-23
        floor = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // Tiles 20 to 23 need two such neighbours instead of one: slots 2 and 6 here, 6 and 8 for
        // tile 21, 4 and 8 for tile 22, and 2 and 4 for tile 23. These are the same slot pairs as
        // wall tiles 16 to 19.
        floor.SetFlagPattern(GridFlags.All, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.All, GridFlags.All, GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.All, GridFlags.All, GridFlags.All);
        floor.AddTile(20);
        floor.AddTile(20);
        floor.AddTile(60);
        tilePatterns.Add(floor);

        floor = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        floor.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.All, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.All);
        floor.AddTile(21);
        floor.AddTile(21);
        floor.AddTile(61);
        tilePatterns.Add(floor);

        floor = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        floor.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All, GridFlags.All, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.All);
        floor.AddTile(22);
        floor.AddTile(22);
        floor.AddTile(62);
        tilePatterns.Add(floor);

        floor = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        floor.SetFlagPattern(GridFlags.All, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.All, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        floor.AddTile(23);
        floor.AddTile(23);
        floor.AddTile(63);
        tilePatterns.Add(floor);

        //28
        floor = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // Tiles 28 to 31 repeat the slot layout of wall tiles 24 to 27 on the floor level. Where
        // those need Destructible, these need Flyable | NotDestructible, and the open slot becomes
        // Destructible | Passable | NotFlyable. Tile 28 is the match for tile 24.
        floor.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All);
        floor.AddTile(28);
        tilePatterns.Add(floor);

        //L D R U - index 1
        floor = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // Tile 29 mirrors tile 25, tile 30 below mirrors tile 26, and tile 31 mirrors tile 27.
        floor.SetFlagPattern(GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All, GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        floor.AddTile(29);
        tilePatterns.Add(floor);

        //RD - index2
        floor = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        floor.SetFlagPattern(GridFlags.All, GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.All, GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All, GridFlags.All, GridFlags.All);
        floor.AddTile(30);
        tilePatterns.Add(floor);

        //UR - index3
        floor = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        floor.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All, GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable);
        floor.AddTile(31);
        tilePatterns.Add(floor);

        //entrance
        floor = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // The entrance asks for Flyable in the centre and for all eight neighbours to be Passable
        // | Flyable | NotDestructible, and carries tile 50.
        floor.SetFlagPattern(GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Flyable, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible);
        floor.AddTile(50);
        tilePatterns.Add(floor);

        //stairs
        floor = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // This is the only pattern here that sets GridFlags.Exact, combined with Passable |
        // Flyable in the centre. Its tiles 37 and 38 sit eight indices before 45 and 46, the width
        // of the sheet.
        floor.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.Exact, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        floor.AddTile(45);
        floor.AddTile(46);
        floor.AddTile(37);
        floor.AddTile(38);
        tilePatterns.Add(floor);

        //shrine effect
        floor = new TilePattern(this, SpriteLevel.Effects, -1, -1);
        // This is the only pattern on SpriteLevel.Effects: a Passable | Flyable centre with a
        // Destructible cell in slot 2, drawn with tile 49.
        floor.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        floor.AddTile(49);
        tilePatterns.Add(floor);

        //bridge
        floor = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        // Each neighbour must be open: Passable or Flyable, and not Destructible.
        floor.SetFlagPattern(GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible,
                                GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible);
        // Tile 51 is drawn on the Wall level for a Destructible centre whose eight neighbours all
        // meet the open requirement above.
        floor.AddTile(51);
        tilePatterns.Add(floor);

        //optional...

        //stairs but it must be accessible from left or right
        floor = new TilePattern(this, SpriteLevel.Floor, 33, 33);
        // The optional patterns pass numbers such as 33 and 33 where the required ones pass -1 and
        // -1. This one needs only Flyable in the centre and carries four tiles, again in pairs
        // eight apart.
        floor.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        floor.AddTile(43);
        floor.AddTile(44);
        floor.AddTile(35);
        floor.AddTile(36);
        floor.SetEffectFlag = true; //set an effect flag saying we've used this
        optionalTilePatterns.Add(floor);

        //stairs + 1x1
        floor = new TilePattern(this, SpriteLevel.Floor, 142, 177);
        // It has the same centre requirement as the optional stairs above, but with the numbers
        // 142 and 177 and two tiles, 47 and 39, which are also eight apart.
        floor.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        floor.AddTile(47);
        floor.AddTile(39);
        floor.SetEffectFlag = true; //set an effect flag saying we've used this
        optionalTilePatterns.Add(floor);

        //stairs all around
        floor = new TilePattern(this, SpriteLevel.Floor, 30, 30);
        // Unlike the other optional patterns, this one asks for Passable | Effect in the centre;
        // GridFlags.Effect appears nowhere else in this tileset.
        floor.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.Effect, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        floor.AddTile(41);
        floor.AddTile(42);
        floor.AddTile(34);
        floor.AddTile(33);
        floor.SetEffectFlag = true; //set an effect flag saying we've used this
        optionalTilePatterns.Add(floor);

        //huge wall
        floor = new TilePattern(this, SpriteLevel.Wall, 50, 65);
        // This optional pattern uses the Wall level and a Destructible centre like the plain wall
        // pattern, with three tiles: 57, 58 and 59.
        floor.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        floor.AddTile(57);
        floor.AddTile(58);
        floor.AddTile(59);
        floor.SetEffectFlag = true; //set an effect flag saying we've used this
        optionalTilePatterns.Add(floor);

        // customTileGraphics maps named graphics directly to tile indices with no flag pattern,
        // and each key is added once.
        customTileGraphics.Add(CustomTileGraphic.AltarPlinth, 56);
        customTileGraphics.Add(CustomTileGraphic.SignPost, 48);

        // Stairs down uses tile 40 and stairs up uses tile 32, again eight indices apart.
        customTileGraphics.Add(CustomTileGraphic.StairsDown, 40);
        customTileGraphics.Add(CustomTileGraphic.StairsUp, 32);
    }
}
