/*
 * Builds the desert tileset's rule table in the same 3×3 GridFlags form as the cave set. It sets
 * base fills for ground, wall and open sand, then wall edges and corners, edges of sand areas, an
 * Effects overlay, and pathway rules for Passable, non-Flyable cells bordered by sand. Most wall
 * edges carry two tile choices here, and the open mask beside walls is Passable or Flyable only.
 * All but one rule go into tilePatterns. The single effect rule with two extra numbers goes into
 * optionalTilePatterns, and four CustomTileGraphic keys end the constructor.
 */
using UnityEngine;

public class DesertTileset : Tileset
{
    /// <summary>
    /// The base call gets this set's own texture path and the pair 17, 17. As in the cave set, the
    /// three collections filled below come from Tileset and must exist before the body runs.
    /// </summary>
    public DesertTileset() : base("textures/Tilesets/desertTileset", 17, 17)
    {
        TilePattern pat = new TilePattern(this, SpriteLevel.Floor);
        // This is the ground fill, with four tiles added in reverse order, 3 down to 0. Only the
        // Passable centre is tested.
        pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
                            GridFlags.All, GridFlags.Passable, GridFlags.All,
                            GridFlags.All, GridFlags.All, GridFlags.All);
        pat.AddTile(3);
        pat.AddTile(2);
        pat.AddTile(1);
        pat.AddTile(0);
        tilePatterns.Add(pat);

        pat = new TilePattern(this, SpriteLevel.Wall);
        // This is the wall fill, with four tiles and 7 added first. Every later rule with a
        // Destructible centre also fits it, because only the centre is checked here.
        pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
                            GridFlags.All, GridFlags.Destructible, GridFlags.All,
                            GridFlags.All, GridFlags.All, GridFlags.All);
        pat.AddTile(7);
        pat.AddTile(4);
        pat.AddTile(5);
        pat.AddTile(6);
        tilePatterns.Add(pat);

        //------------------------ flyable

        pat = new TilePattern(this, SpriteLevel.Floor);
        // This is the open sand fill, a Flyable centre with tiles 21 to 24. The sand-edge rules
        // further down use the same Flyable centre mask, so a sand cell at an edge fits this rule
        // as well as its edge rule.
        pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
                            GridFlags.All, GridFlags.Flyable, GridFlags.All,
                            GridFlags.All, GridFlags.All, GridFlags.All);
        pat.AddTile(21);
        pat.AddTile(22);
        pat.AddTile(23);
        pat.AddTile(24);
        tilePatterns.Add(pat);

        //------------------------ passable wall

        pat = new TilePattern(this, SpriteLevel.Wall);
        // Unlike the cave set, the open mask here is Passable or Flyable only;
        // the cave set's NotDestructible is not part of it for these desert wall edges.
        pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
                            GridFlags.All, GridFlags.Destructible, GridFlags.All,
                            GridFlags.All, (GridFlags.Passable | GridFlags.Flyable), GridFlags.All);
        // Open ground below the wall gives one of two tiles, 17 or 34.
        pat.AddTile(17);
        pat.AddTile(34);
        tilePatterns.Add(pat);

        pat = new TilePattern(this, SpriteLevel.Wall);
        // The edges above, left and right follow the tile-17 rule on slots two, four and six, each
        // with a pair of tiles: 18 and 35, 19 and 36, then 20 and 37.
        pat.SetFlagPattern(GridFlags.All, (GridFlags.Passable | GridFlags.Flyable), GridFlags.All,
                            GridFlags.All, GridFlags.Destructible, GridFlags.All,
                            GridFlags.All, GridFlags.All, GridFlags.All);
        pat.AddTile(18);
        pat.AddTile(35);
        tilePatterns.Add(pat);

        pat = new TilePattern(this, SpriteLevel.Wall);
        pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
                            (GridFlags.Passable | GridFlags.Flyable), GridFlags.Destructible, GridFlags.All,
                            GridFlags.All, GridFlags.All, GridFlags.All);
        pat.AddTile(19);
        pat.AddTile(36);
        tilePatterns.Add(pat);

        pat = new TilePattern(this, SpriteLevel.Wall);
        pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
                            GridFlags.All, GridFlags.Destructible, (GridFlags.Passable | GridFlags.Flyable),
                            GridFlags.All, GridFlags.All, GridFlags.All);
        pat.AddTile(20);
        pat.AddTile(37);
        tilePatterns.Add(pat);

        pat = new TilePattern(this, SpriteLevel.Wall);
        // Outer corners have two open side slots: 51 above and right, 52 right and below, 53 left
        // and below, and 54 above and left. Each also fits the two single-side edge rules for its
        // sides.
        pat.SetFlagPattern(GridFlags.All, (GridFlags.Passable | GridFlags.Flyable), GridFlags.All,
                            GridFlags.All, GridFlags.Destructible, (GridFlags.Passable | GridFlags.Flyable),
                            GridFlags.All, GridFlags.All, GridFlags.All);
        pat.AddTile(51);
        tilePatterns.Add(pat);

        pat = new TilePattern(this, SpriteLevel.Wall);
        pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
                            GridFlags.All, GridFlags.Destructible, (GridFlags.Passable | GridFlags.Flyable),
                            GridFlags.All, (GridFlags.Passable | GridFlags.Flyable), GridFlags.All);
        pat.AddTile(52);
        tilePatterns.Add(pat);

        pat = new TilePattern(this, SpriteLevel.Wall);
        pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
                            (GridFlags.Passable | GridFlags.Flyable), GridFlags.Destructible, GridFlags.All,
                            GridFlags.All, (GridFlags.Passable | GridFlags.Flyable), GridFlags.All);
        pat.AddTile(53);
        tilePatterns.Add(pat);

        pat = new TilePattern(this, SpriteLevel.Wall);
        pat.SetFlagPattern(GridFlags.All, (GridFlags.Passable | GridFlags.Flyable), GridFlags.All,
                            (GridFlags.Passable | GridFlags.Flyable), GridFlags.Destructible, GridFlags.All,
                            GridFlags.All, GridFlags.All, GridFlags.All);
        pat.AddTile(54);
        tilePatterns.Add(pat);

        pat = new TilePattern(this, SpriteLevel.Wall);
        // For inner corners, left and below are wall and only the bottom-left diagonal is open,
        // giving 68. Tiles 69, 70 and 71 use the top-left, top-right and bottom-right diagonals
        // the same way.
        pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
                            GridFlags.Destructible, GridFlags.Destructible, GridFlags.All,
                            (GridFlags.Passable | GridFlags.Flyable), GridFlags.Destructible, GridFlags.All);
        pat.AddTile(68);
        tilePatterns.Add(pat);

        pat = new TilePattern(this, SpriteLevel.Wall);
        pat.SetFlagPattern((GridFlags.Passable | GridFlags.Flyable), GridFlags.Destructible, GridFlags.All,
                            GridFlags.Destructible, GridFlags.Destructible, GridFlags.All,
                            GridFlags.All, GridFlags.All, GridFlags.All);
        pat.AddTile(69);
        tilePatterns.Add(pat);

        pat = new TilePattern(this, SpriteLevel.Wall);
        pat.SetFlagPattern(GridFlags.All, GridFlags.Destructible, (GridFlags.Passable | GridFlags.Flyable),
                            GridFlags.All, GridFlags.Destructible, GridFlags.Destructible,
                            GridFlags.All, GridFlags.All, GridFlags.All);
        pat.AddTile(70);
        tilePatterns.Add(pat);

        pat = new TilePattern(this, SpriteLevel.Wall);
        pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
                            GridFlags.All, GridFlags.Destructible, GridFlags.Destructible,
                            GridFlags.All, GridFlags.Destructible, (GridFlags.Passable | GridFlags.Flyable));
        pat.AddTile(71);
        tilePatterns.Add(pat);

        //--------------------------- passable floor

        pat = new TilePattern(this, SpriteLevel.Floor);
        // This is the edge of a Flyable centre against walls or paths (not chasm) below, giving
        // tile 38. Unlike the cave set, the centre is Flyable alone, without NotDestructible.
        pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
                            GridFlags.All, GridFlags.Flyable, GridFlags.All,
                            GridFlags.All, (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable), GridFlags.All);
        pat.AddTile(38);
        tilePatterns.Add(pat);

        pat = new TilePattern(this, SpriteLevel.Floor);
        // Tiles 39, 40 and 41 repeat the tile-38 edge test on the slot above, on the left and on
        // the right.
        pat.SetFlagPattern(GridFlags.All, (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable), GridFlags.All,
                            GridFlags.All, GridFlags.Flyable, GridFlags.All,
                            GridFlags.All, GridFlags.All, GridFlags.All);
        pat.AddTile(39);
        tilePatterns.Add(pat);

        pat = new TilePattern(this, SpriteLevel.Floor);
        pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
                            (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable), GridFlags.Flyable, GridFlags.All,
                            GridFlags.All, GridFlags.All, GridFlags.All);
        pat.AddTile(40);
        tilePatterns.Add(pat);

        pat = new TilePattern(this, SpriteLevel.Floor);
        pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
                            GridFlags.All, GridFlags.Flyable, (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable),
                            GridFlags.All, GridFlags.All, GridFlags.All);
        pat.AddTile(41);
        tilePatterns.Add(pat);

        pat = new TilePattern(this, SpriteLevel.Floor);
        // Edge corners have non-sand ground on two sides: 55 above and right, 56 right and below,
        // 57 left and below, and 58 above and left.
        pat.SetFlagPattern(GridFlags.All, (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable), GridFlags.All,
                            GridFlags.All, GridFlags.Flyable, (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable),
                            GridFlags.All, GridFlags.All, GridFlags.All);
        pat.AddTile(55);
        tilePatterns.Add(pat);

        pat = new TilePattern(this, SpriteLevel.Floor);
        pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
                            GridFlags.All, GridFlags.Flyable, (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable),
                            GridFlags.All, (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable), GridFlags.All);
        pat.AddTile(56);
        tilePatterns.Add(pat);

        pat = new TilePattern(this, SpriteLevel.Floor);
        pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
                            (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable), GridFlags.Flyable, GridFlags.All,
                            GridFlags.All, (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable), GridFlags.All);
        pat.AddTile(57);
        tilePatterns.Add(pat);

        pat = new TilePattern(this, SpriteLevel.Floor);
        pat.SetFlagPattern(GridFlags.All, (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable), GridFlags.All,
                            (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable), GridFlags.Flyable, GridFlags.All,
                            GridFlags.All, GridFlags.All, GridFlags.All);
        pat.AddTile(58);
        tilePatterns.Add(pat);

        pat = new TilePattern(this, SpriteLevel.Floor);
        // Inner edge corners have both side slots Flyable, and only the diagonal between them is
        // not. Tile 72 has sand above and right with the top-right slot solid. Tiles 73, 74 and 75
        // do the same at bottom-right, bottom-left and top-left.
        pat.SetFlagPattern(GridFlags.All, GridFlags.Flyable, (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable),
                            GridFlags.All, GridFlags.Flyable, GridFlags.Flyable,
                            GridFlags.All, GridFlags.All, GridFlags.All);
        pat.AddTile(72);
        tilePatterns.Add(pat);

        pat = new TilePattern(this, SpriteLevel.Floor);
        pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
                            GridFlags.All, GridFlags.Flyable, GridFlags.Flyable,
                            GridFlags.All, GridFlags.Flyable, (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable));
        pat.AddTile(73);
        tilePatterns.Add(pat);

        pat = new TilePattern(this, SpriteLevel.Floor);
        pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
                            GridFlags.Flyable, GridFlags.Flyable, GridFlags.All,
                            (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable), GridFlags.Flyable, GridFlags.All);
        pat.AddTile(74);
        tilePatterns.Add(pat);

        pat = new TilePattern(this, SpriteLevel.Floor);
        pat.SetFlagPattern((GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable), GridFlags.Flyable, GridFlags.All,
                            GridFlags.Flyable, GridFlags.Flyable, GridFlags.All,
                            GridFlags.All, GridFlags.All, GridFlags.All);
        pat.AddTile(75);
        tilePatterns.Add(pat);

        pat = new TilePattern(this, SpriteLevel.Effects);
        // This Effects-level overlay is for an open cell whose slot above is wall. It draws tile
        // 92 and makes the same test as the cave set's tile 49.
        pat.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All,
                            GridFlags.All, (GridFlags.Passable | GridFlags.Flyable), GridFlags.All,
                            GridFlags.All, GridFlags.All, GridFlags.All);
        pat.AddTile(92);
        tilePatterns.Add(pat);

        //------------------------------ Pathway tiles

        pat = new TilePattern(this, SpriteLevel.Floor);
        // The pathway rules have a centre that is Passable and not Flyable. Each one marks which of the
        // four side neighbours are Flyable (open sand) and which are ground. Here only the right
        // side is Flyable, giving tile 42.
        pat.SetFlagPattern(GridFlags.All, (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable), GridFlags.All,
                            (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable), (GridFlags.Passable | GridFlags.NotFlyable), GridFlags.Flyable,
                            GridFlags.All, (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable), GridFlags.All);
        pat.AddTile(42);
        tilePatterns.Add(pat);

        pat = new TilePattern(this, SpriteLevel.Floor);
        // Tiles 44, 26 and 60 follow the tile-42 rule, with the single Flyable side on the left,
        // above and below in turn. The other three sides must be ground, so a path with two sand
        // sides does not fit these.
        pat.SetFlagPattern(GridFlags.All, (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable), GridFlags.All,
                            GridFlags.Flyable, (GridFlags.Passable | GridFlags.NotFlyable), (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable),
                            GridFlags.All, (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable), GridFlags.All);
        pat.AddTile(44);
        tilePatterns.Add(pat);

        pat = new TilePattern(this, SpriteLevel.Floor);
        pat.SetFlagPattern(GridFlags.All, GridFlags.Flyable, GridFlags.All,
                            (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable), (GridFlags.Passable | GridFlags.NotFlyable), (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable),
                            GridFlags.All, (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable), GridFlags.All);
        pat.AddTile(26);
        tilePatterns.Add(pat);

        pat = new TilePattern(this, SpriteLevel.Floor);
        pat.SetFlagPattern(GridFlags.All, (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable), GridFlags.All,
                            (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable), (GridFlags.Passable | GridFlags.NotFlyable), (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable),
                            GridFlags.All, GridFlags.Flyable, GridFlags.All);
        pat.AddTile(60);
        tilePatterns.Add(pat);

        pat = new TilePattern(this, SpriteLevel.Floor);
        // Pathway inner corners leave the two far sides as All. For 25 the slots above and right
        // are ground and only the top-right diagonal is Flyable. Tiles 27, 59 and 61 do the same
        // at top-left, bottom-right and bottom-left.
        pat.SetFlagPattern(GridFlags.All, (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable), GridFlags.Flyable,
                            GridFlags.All, (GridFlags.Passable | GridFlags.NotFlyable), (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable),
                            GridFlags.All, GridFlags.All, GridFlags.All);
        pat.AddTile(25);
        tilePatterns.Add(pat);

        pat = new TilePattern(this, SpriteLevel.Floor);
        pat.SetFlagPattern(GridFlags.Flyable, (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable), GridFlags.All,
                            (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable), (GridFlags.Passable | GridFlags.NotFlyable), GridFlags.All,
                            GridFlags.All, GridFlags.All, GridFlags.All);
        pat.AddTile(27);
        tilePatterns.Add(pat);

        pat = new TilePattern(this, SpriteLevel.Floor);
        pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
                            GridFlags.All, (GridFlags.Passable | GridFlags.NotFlyable), (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable),
                            GridFlags.All, (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable), GridFlags.Flyable);
        pat.AddTile(59);
        tilePatterns.Add(pat);

        pat = new TilePattern(this, SpriteLevel.Floor);
        pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
                            (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable), (GridFlags.Passable | GridFlags.NotFlyable), GridFlags.All,
                            GridFlags.Flyable, (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable), GridFlags.All);
        pat.AddTile(61);
        tilePatterns.Add(pat);

        pat = new TilePattern(this, SpriteLevel.Floor);
        // These are straight path pieces. Tile 62 has sand left and right with ground above and
        // below, and tile 45 further down has the reverse, with sand above and below and ground
        // left and right.
        pat.SetFlagPattern(GridFlags.All, (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable), GridFlags.All,
                            GridFlags.Flyable, (GridFlags.Passable | GridFlags.NotFlyable), GridFlags.Flyable,
                            GridFlags.All, (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable), GridFlags.All);
        pat.AddTile(62);
        tilePatterns.Add(pat);

        pat = new TilePattern(this, SpriteLevel.Floor);
        pat.SetFlagPattern(GridFlags.All, GridFlags.Flyable, GridFlags.All,
                            (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable), (GridFlags.Passable | GridFlags.NotFlyable), (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable),
                            GridFlags.All, GridFlags.Flyable, GridFlags.All);
        pat.AddTile(45);
        tilePatterns.Add(pat);

        pat = new TilePattern(this, SpriteLevel.Floor);
        // Tile 43 is a path cell with open sand on all four sides, while the diagonal slots stay
        // All.
        pat.SetFlagPattern(GridFlags.All, GridFlags.Flyable, GridFlags.All,
                            GridFlags.Flyable, (GridFlags.Passable | GridFlags.NotFlyable), GridFlags.Flyable,
                            GridFlags.All, GridFlags.Flyable, GridFlags.All);
        pat.AddTile(43);
        tilePatterns.Add(pat);

        pat = new TilePattern(this, SpriteLevel.Floor);
        // Pathway outer corners test only two sides and leave the other two as All: 77 has sand
        // above and right, 76 above and left, 78 right and below, and 79 left and below. A path
        // cell with sand on all four sides fits all four of these masks as well as tile 43's, so
        // edits here interact with that rule.
        pat.SetFlagPattern(GridFlags.All, GridFlags.Flyable, GridFlags.All,
                            GridFlags.All, (GridFlags.Passable | GridFlags.NotFlyable), GridFlags.Flyable,
                            GridFlags.All, GridFlags.All, GridFlags.All);
        pat.AddTile(77);
        tilePatterns.Add(pat);

        pat = new TilePattern(this, SpriteLevel.Floor);
        pat.SetFlagPattern(GridFlags.All, GridFlags.Flyable, GridFlags.All,
                            GridFlags.Flyable, (GridFlags.Passable | GridFlags.NotFlyable), GridFlags.All,
                            GridFlags.All, GridFlags.All, GridFlags.All);
        pat.AddTile(76);
        tilePatterns.Add(pat);

        pat = new TilePattern(this, SpriteLevel.Floor);
        pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
                            GridFlags.All, (GridFlags.Passable | GridFlags.NotFlyable), GridFlags.Flyable,
                            GridFlags.All, GridFlags.Flyable, GridFlags.All);
        pat.AddTile(78);
        tilePatterns.Add(pat);

        pat = new TilePattern(this, SpriteLevel.Floor);
        pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
                            GridFlags.Flyable, (GridFlags.Passable | GridFlags.NotFlyable), GridFlags.All,
                            GridFlags.All, GridFlags.Flyable, GridFlags.All);
        pat.AddTile(79);
        tilePatterns.Add(pat);

        pat = new TilePattern(this, SpriteLevel.Floor);
        // This dead end has sand above, left and right with ground below, which gives 28. Such a
        // cell also fits the corner rules for 77 and 76.
        pat.SetFlagPattern(GridFlags.All, GridFlags.Flyable, GridFlags.All,
                            GridFlags.Flyable, (GridFlags.Passable | GridFlags.NotFlyable), GridFlags.Flyable,
                            GridFlags.All, (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable), GridFlags.All);
        pat.AddTile(28);
        tilePatterns.Add(pat);



        //============================= Optional Tile Patterns etc

        pat = new TilePattern(this, SpriteLevel.Floor);
        // This rule sits under the optional heading, but it is added to tilePatterns with no extra
        // numbers and no SetEffectFlag, so it joins the core list. Its centre mask is Passable,
        // Flyable and Effect, with tiles 91, 90 and 89.
        pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
                            GridFlags.All, (GridFlags.Passable | GridFlags.Flyable | GridFlags.Effect), GridFlags.All,
                            GridFlags.All, GridFlags.All, GridFlags.All);
        pat.AddTile(91);
        pat.AddTile(90);
        pat.AddTile(89);
        tilePatterns.Add(pat);

        // This is the only optional rule in the set. It draws on the Effects level, carries the
        // numbers 115 and 136, and has SetEffectFlag set. Tiles 86, 87 and 88 are each added
        // twice, so its tile list holds seven entries, with 85 appearing once.
        pat = new TilePattern(this, SpriteLevel.Effects, 115f, 136f);
        pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
                            GridFlags.All, (GridFlags.Passable | GridFlags.Effect), GridFlags.All,
                            GridFlags.All, GridFlags.All, GridFlags.All);
        pat.AddTile(85);
        pat.AddTile(86);
        pat.AddTile(87);
        pat.AddTile(88);
        pat.AddTile(86);
        pat.AddTile(87);
        pat.AddTile(88);
        pat.SetEffectFlag = true;
        optionalTilePatterns.Add(pat);


        //--------------------------- custom tiles

        customTileGraphics.Add(CustomTileGraphic.StairsDown, 9);
        customTileGraphics.Add(CustomTileGraphic.StairsUp, 8);
        customTileGraphics.Add(CustomTileGraphic.SignPost, 10);
        customTileGraphics.Add(CustomTileGraphic.AltarPlinth, 11);

    }
}
