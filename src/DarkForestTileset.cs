/// <summary>
/// Builds the dark forest tileset in its constructor. Each rule pairs the flags of a cell and its
/// eight neighbours with a drawing level and a list of sprite indices. A rule is a TilePattern:
/// SetFlagPattern sets its nine flag values, AddTile fills its sprite list, and the rule is then
/// appended to tilePatterns. The seven rules that also take two extra numbers and set SetEffectFlag
/// go to optionalTilePatterns instead. Sprite indices follow index = row * 17 + column, the
/// numbering that the row numbers in the comments assume. After the rules, four custom graphics are
/// mapped to fixed sprites.
/// </summary>
public class DarkForestTileset : Tileset
{
    /// <summary>
    /// The two 17s go to the base class unexplained, but the row numbers in the comments below
    /// follow index / 17. For example, 136 / 17 = 8 gives row 8, and 34 / 17 = 2 gives row 2.
    /// </summary>
    public DarkForestTileset() : base("textures/Tilesets/darkForestTileset", 17, 17)
    {
        // One variable is reused for every rule. Each block must add it to its list before the
        // next new TilePattern, or that rule is lost.
        TilePattern tp;
        // Short alias for GridFlags.All, used for every neighbour position a rule leaves
        // unconstrained.
        GridFlags ALL = GridFlags.All;

        // Override Tile Patterns
        tp = new TilePattern(this, SpriteLevel.Floor);
        // The nine arguments run top-left, top, top-right, left, centre, right, bottom-left,
        // bottom, bottom-right, as the comments below read them. Only the centre (fifth) position
        // is constrained here, and four sprites share the rule.
        tp.SetFlagPattern(ALL, ALL, ALL, ALL, GridFlags.Passable, ALL, ALL, ALL, ALL);
        tp.AddTile(0);
        tp.AddTile(1);
        tp.AddTile(2);
        tp.AddTile(3);
        tilePatterns.Add(tp);

        tp = new TilePattern(this, SpriteLevel.Floor);
        // Same shape as the Passable rule above, but for a Flyable centre, with sprites 4 and 5.
        tp.SetFlagPattern(ALL, ALL, ALL, ALL, GridFlags.Flyable, ALL, ALL, ALL, ALL);
        tp.AddTile(4);
        tp.AddTile(5);
        tilePatterns.Add(tp);

        tp = new TilePattern(this, SpriteLevel.Wall);
        // The twelve sprites form a block three wide and four tall. 21–23 are row 1, columns 4–6,
        // and each following triple adds 17 to move down one row, ending at 72–74 on row 4.
        tp.SetFlagPattern(ALL, ALL, ALL, ALL, GridFlags.Destructible, ALL, ALL, ALL, ALL);
        tp.AddTile(21);
        tp.AddTile(22);
        tp.AddTile(23);
        tp.AddTile(38);
        tp.AddTile(39);
        tp.AddTile(40);
        tp.AddTile(55);
        tp.AddTile(56);
        tp.AddTile(57);
        tp.AddTile(72);
        tp.AddTile(73);
        tp.AddTile(74);
        tilePatterns.Add(tp);

        // Sprites 17–20 check a single side of a destructible cell for an open neighbour
        // (Passable or Flyable, not Destructible). Of the four, only sprite 20 draws on the Floor
        // level rather than the Wall level.
        tp = new TilePattern(this, SpriteLevel.Wall);
        // Bottom side open. Sprite 17 is row 1, column 0, so 17–20 sit in row 1, columns 0–3, with
        // the sides in the order bottom, top, left, right.
        tp.SetFlagPattern(ALL, ALL, ALL, ALL, GridFlags.Destructible, ALL, ALL, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, ALL);
        tp.AddTile(17);
        tilePatterns.Add(tp);

        tp = new TilePattern(this, SpriteLevel.Wall);
        tp.SetFlagPattern(ALL, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, ALL, ALL, GridFlags.Destructible, ALL, ALL, ALL, ALL);
        tp.AddTile(18);
        tilePatterns.Add(tp);

        tp = new TilePattern(this, SpriteLevel.Wall);
        tp.SetFlagPattern(ALL, ALL, ALL, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible, ALL, ALL, ALL, ALL);
        tp.AddTile(19);
        tilePatterns.Add(tp);

        tp = new TilePattern(this, SpriteLevel.Floor);
        tp.SetFlagPattern(ALL, ALL, ALL, ALL, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, ALL, ALL, ALL);
        tp.AddTile(20);
        tilePatterns.Add(tp);

        tp = new TilePattern(this, SpriteLevel.Wall);
        // Top and right must match plain Passable, with no Flyable or NotDestructible in the mask.
        // 51–54 step round the corners as top-right, right-bottom, bottom-left and top-left, all
        // on row 3.
        tp.SetFlagPattern(ALL, GridFlags.Passable, ALL, ALL, GridFlags.Destructible, GridFlags.Passable, ALL, ALL, ALL);
        tp.AddTile(51);
        tilePatterns.Add(tp);

        tp = new TilePattern(this, SpriteLevel.Wall);
        // Right and bottom Passable. The top and left positions stay unconstrained.
        tp.SetFlagPattern(ALL, ALL, ALL, ALL, GridFlags.Destructible, GridFlags.Passable, ALL, GridFlags.Passable, ALL);
        tp.AddTile(52);
        tilePatterns.Add(tp);

        tp = new TilePattern(this, SpriteLevel.Wall);
        // Left and bottom Passable.
        tp.SetFlagPattern(ALL, ALL, ALL, GridFlags.Passable, GridFlags.Destructible, ALL, ALL, GridFlags.Passable, ALL);
        tp.AddTile(53);
        tilePatterns.Add(tp);

        tp = new TilePattern(this, SpriteLevel.Wall);
        // Top and left Passable.
        tp.SetFlagPattern(ALL, GridFlags.Passable, ALL, GridFlags.Passable, GridFlags.Destructible, ALL, ALL, ALL, ALL);
        tp.AddTile(54);
        tilePatterns.Add(tp);

        tp = new TilePattern(this, SpriteLevel.Wall);
        // Right and bottom are Destructible while the bottom-right diagonal is open, so the gap
        // lies only on the diagonal. 68–71 cover the bottom-right, bottom-left, top-left and
        // top-right diagonals in that order, all on row 4.
        tp.SetFlagPattern(ALL, ALL, ALL, ALL, GridFlags.Destructible, GridFlags.Destructible, ALL, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible);
        tp.AddTile(68);
        tilePatterns.Add(tp);

        tp = new TilePattern(this, SpriteLevel.Wall);
        // Bottom-left diagonal open, with left and bottom Destructible.
        tp.SetFlagPattern(ALL, ALL, ALL, GridFlags.Destructible, GridFlags.Destructible, ALL, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible, ALL);
        tp.AddTile(69);
        tilePatterns.Add(tp);

        tp = new TilePattern(this, SpriteLevel.Wall);
        // Top-left diagonal open, with top and left Destructible.
        tp.SetFlagPattern(GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible, ALL, GridFlags.Destructible, GridFlags.Destructible, ALL, ALL, ALL, ALL);
        tp.AddTile(70);
        tilePatterns.Add(tp);

        tp = new TilePattern(this, SpriteLevel.Wall);
        // Top-right diagonal open, with top and right Destructible.
        tp.SetFlagPattern(ALL, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, ALL, GridFlags.Destructible, GridFlags.Destructible, ALL, ALL, ALL);
        tp.AddTile(71);
        tilePatterns.Add(tp);

        // This pattern and the three after it (85–88) match a Flyable, not Destructible centre with
        // one open side. The open side may be Destructible or Passable, not Flyable.
        tp = new TilePattern(this, SpriteLevel.Floor);
        // Bottom side. 85–88 use the same side order as 17–20 (bottom, top, left, right), and each
        // sprite index is that wall sprite plus 68, four rows further down.
        tp.SetFlagPattern(ALL, ALL, ALL, ALL, GridFlags.Flyable | GridFlags.NotDestructible, ALL, ALL, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, ALL);
        tp.AddTile(85);
        tilePatterns.Add(tp);

        tp = new TilePattern(this, SpriteLevel.Floor);
        tp.SetFlagPattern(ALL, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, ALL, ALL, GridFlags.Flyable | GridFlags.NotDestructible, ALL, ALL, ALL, ALL);
        tp.AddTile(86);
        tilePatterns.Add(tp);

        tp = new TilePattern(this, SpriteLevel.Floor);
        tp.SetFlagPattern(ALL, ALL, ALL, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.Flyable | GridFlags.NotDestructible, ALL, ALL, ALL, ALL);
        tp.AddTile(87);
        tilePatterns.Add(tp);

        tp = new TilePattern(this, SpriteLevel.Floor);
        tp.SetFlagPattern(ALL, ALL, ALL, ALL, GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, ALL, ALL, ALL);
        tp.AddTile(88);
        tilePatterns.Add(tp);

        // Sprites 102–105 are the two-sided versions of 85–88. Each one needs two adjacent sides
        // to match Destructible|Passable|NotFlyable.
        tp = new TilePattern(this, SpriteLevel.Floor);
        // Top and right. 102–105 follow the corner order of 51–54 (top-right, right-bottom,
        // bottom-left, top-left), and each index is that wall sprite plus 51, three rows down.
        tp.SetFlagPattern(ALL, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, ALL, ALL, GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, ALL, ALL, ALL);
        tp.AddTile(102);
        tilePatterns.Add(tp);

        tp = new TilePattern(this, SpriteLevel.Floor);
        tp.SetFlagPattern(ALL, ALL, ALL, ALL, GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, ALL, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, ALL);
        tp.AddTile(103);
        tilePatterns.Add(tp);

        tp = new TilePattern(this, SpriteLevel.Floor);
        tp.SetFlagPattern(ALL, ALL, ALL, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.Flyable | GridFlags.NotDestructible, ALL, ALL, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, ALL);
        tp.AddTile(104);
        tilePatterns.Add(tp);

        tp = new TilePattern(this, SpriteLevel.Floor);
        tp.SetFlagPattern(ALL, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, ALL, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.Flyable | GridFlags.NotDestructible, ALL, ALL, ALL, ALL);
        tp.AddTile(105);
        tilePatterns.Add(tp);

        // Sprites 119–121 need two adjacent Flyable|NotDestructible sides with a Destructible|Passable|NotFlyable
        // cell on the diagonal between them.
        tp = new TilePattern(this, SpriteLevel.Floor);
        // Top and right are Flyable|NotDestructible and the top-right diagonal is not. 120 and 121
        // repeat this shape for the right-bottom and bottom-left corners.
        tp.SetFlagPattern(ALL, GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, ALL, GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Flyable | GridFlags.NotDestructible, ALL, ALL, ALL);
        tp.AddTile(119);
        tilePatterns.Add(tp);

        tp = new TilePattern(this, SpriteLevel.Floor);
        tp.SetFlagPattern(ALL, ALL, ALL, ALL, GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Flyable | GridFlags.NotDestructible, ALL, GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable);
        tp.AddTile(120);
        tilePatterns.Add(tp);

        tp = new TilePattern(this, SpriteLevel.Floor);
        tp.SetFlagPattern(ALL, ALL, ALL, GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Flyable | GridFlags.NotDestructible, ALL, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.Flyable | GridFlags.NotDestructible, ALL);
        tp.AddTile(121);
        tilePatterns.Add(tp);

        // Sprite 122 is the only pattern here that tests the top-left neighbour as
        // Destructible|Passable|NotFlyable. It also requires the centre and two sides to be Flyable.
        tp = new TilePattern(this, SpriteLevel.Floor);
        // Its top and left ask only for Flyable, without the NotDestructible used by 119–121. The
        // centre is likewise plain Flyable.
        tp.SetFlagPattern(GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.Flyable, ALL, GridFlags.Flyable, GridFlags.Flyable, ALL, ALL, ALL, ALL);
        tp.AddTile(122);
        tilePatterns.Add(tp);

        // Ground that is exactly Passable|Flyable picks from five sprites. Three of them
        // come from row 8 (136–138), and two come from row 2 (34 and 37).
        tp = new TilePattern(this, SpriteLevel.Floor);
        // Sprites are added in the order 136, 137, 138, 37, 34. 34 and 37 are row 2, columns 0 and
        // 3.
        tp.SetFlagPattern(ALL, ALL, ALL, ALL, GridFlags.Passable | GridFlags.Flyable | GridFlags.Exact, ALL, ALL, ALL, ALL);
        tp.AddTile(136);
        tp.AddTile(137);
        tp.AddTile(138);
        tp.AddTile(37);
        tp.AddTile(34);
        tilePatterns.Add(tp);

        tp = new TilePattern(this, SpriteLevel.Effects);
        // From here to sprite 127, each Effects rule varies which of the four sides are
        // Destructible. One side: 106 right, 108 left, 90 top, 124 bottom. Two sides: 140
        // top-left, 141 top-right, 142 right-bottom, 143 left-bottom, 126 left-right, 109
        // top-bottom. Three sides: 92, 110, 75, 127. All four: 107. The open sides match
        // Passable|Flyable|NotDestructible.
        tp.SetFlagPattern(ALL, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, ALL, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible, ALL, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, ALL);
        tp.AddTile(106);
        tilePatterns.Add(tp);

        tp = new TilePattern(this, SpriteLevel.Effects);
        tp.SetFlagPattern(ALL, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, ALL, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, ALL, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, ALL);
        tp.AddTile(108);
        tilePatterns.Add(tp);

        tp = new TilePattern(this, SpriteLevel.Effects);
        tp.SetFlagPattern(ALL, GridFlags.Destructible, ALL, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, ALL, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, ALL);
        tp.AddTile(90);
        tilePatterns.Add(tp);

        tp = new TilePattern(this, SpriteLevel.Effects);
        // Unlike its neighbours, this pattern leaves NotDestructible out of the top and right sides. It
        // only accepts Passable|Flyable there.
        tp.SetFlagPattern(ALL, GridFlags.Passable | GridFlags.Flyable, GridFlags.Destructible, ALL, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Passable | GridFlags.Flyable, ALL, ALL, ALL);
        // Destructible sits on the top-right diagonal. 91, 125 and 123 follow with the top-left,
        // bottom-left and bottom-right diagonals, each with its two adjacent sides and centre
        // open. These cover the case where no side is Destructible.
        tp.AddTile(89);
        tilePatterns.Add(tp);

        tp = new TilePattern(this, SpriteLevel.Effects);
        tp.SetFlagPattern(GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, ALL, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, ALL, ALL, ALL, ALL);
        tp.AddTile(91);
        tilePatterns.Add(tp);

        tp = new TilePattern(this, SpriteLevel.Effects);
        // Bottom-left diagonal Destructible; left, bottom and centre open.
        tp.SetFlagPattern(ALL, ALL, ALL, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, ALL, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, ALL);
        tp.AddTile(125);
        tilePatterns.Add(tp);

        tp = new TilePattern(this, SpriteLevel.Effects);
        // Bottom-right diagonal Destructible; right, bottom and centre open.
        tp.SetFlagPattern(ALL, ALL, ALL, ALL, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, ALL, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible);
        tp.AddTile(123);
        tilePatterns.Add(tp);

        tp = new TilePattern(this, SpriteLevel.Effects);
        // Top and left Destructible; right and bottom open.
        tp.SetFlagPattern(ALL, GridFlags.Destructible, ALL, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, ALL, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, ALL);
        tp.AddTile(140);
        tilePatterns.Add(tp);

        tp = new TilePattern(this, SpriteLevel.Effects);
        tp.SetFlagPattern(ALL, GridFlags.Destructible, ALL, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible, ALL, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, ALL);
        tp.AddTile(141);
        tilePatterns.Add(tp);

        tp = new TilePattern(this, SpriteLevel.Effects);
        // Right and bottom Destructible; top and left open.
        tp.SetFlagPattern(ALL, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, ALL, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible, ALL, GridFlags.Destructible, ALL);
        tp.AddTile(142);
        tilePatterns.Add(tp);

        tp = new TilePattern(this, SpriteLevel.Effects);
        tp.SetFlagPattern(ALL, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, ALL, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, ALL, GridFlags.Destructible, ALL);
        tp.AddTile(143);
        tilePatterns.Add(tp);

        tp = new TilePattern(this, SpriteLevel.Effects);
        // One-sided bottom case, listed after the two-sided rules rather than beside 106, 108 and
        // 90.
        tp.SetFlagPattern(ALL, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, ALL, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, ALL, GridFlags.Destructible, ALL);
        tp.AddTile(124);
        tilePatterns.Add(tp);

        tp = new TilePattern(this, SpriteLevel.Effects);
        // Left and right Destructible; top and bottom open.
        tp.SetFlagPattern(ALL, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, ALL, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible, ALL, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, ALL);
        tp.AddTile(126);
        tilePatterns.Add(tp);

        tp = new TilePattern(this, SpriteLevel.Effects);
        // Top and bottom Destructible; left and right open.
        tp.SetFlagPattern(ALL, GridFlags.Destructible, ALL, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, ALL, GridFlags.Destructible, ALL);
        tp.AddTile(109);
        tilePatterns.Add(tp);

        // Sprite 107 is the case where all four side neighbours are Destructible. The centre for
        // this pattern omits NotDestructible.
        tp = new TilePattern(this, SpriteLevel.Effects);
        tp.SetFlagPattern(ALL, GridFlags.Destructible, ALL, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable, GridFlags.Destructible, ALL, GridFlags.Destructible, ALL);
        tp.AddTile(107);
        tilePatterns.Add(tp);

        tp = new TilePattern(this, SpriteLevel.Wall);
        tp.SetFlagPattern(ALL, ALL, ALL, ALL, GridFlags.Destructible, ALL, ALL, ALL, ALL);
        // Wall-level rule with the same flags as the twelve-sprite Wall rule near the top of the
        // list, but only one sprite: 107, the index the Effects rule just above also uses.
        tp.AddTile(107);
        tilePatterns.Add(tp);


        tp = new TilePattern(this, SpriteLevel.Effects);
        // Three sides Destructible with the bottom open. Like 110 and 127, the centre is
        // Passable|Flyable without NotDestructible, while 75 keeps NotDestructible on its centre.
        tp.SetFlagPattern(ALL, GridFlags.Destructible, ALL, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable, GridFlags.Destructible, ALL, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, ALL);
        tp.AddTile(92);
        tilePatterns.Add(tp);

        tp = new TilePattern(this, SpriteLevel.Effects);
        // Top, left and bottom Destructible; right open.
        tp.SetFlagPattern(ALL, GridFlags.Destructible, ALL, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, ALL, GridFlags.Destructible, ALL);
        tp.AddTile(110);
        tilePatterns.Add(tp);

        tp = new TilePattern(this, SpriteLevel.Effects);
        // Top, right and bottom Destructible; left open.
        tp.SetFlagPattern(ALL, GridFlags.Destructible, ALL, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible, ALL, GridFlags.Destructible, ALL);
        tp.AddTile(75);
        tilePatterns.Add(tp);

        tp = new TilePattern(this, SpriteLevel.Effects);
        // Left, right and bottom Destructible; top open.
        tp.SetFlagPattern(ALL, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, ALL, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable, GridFlags.Destructible, ALL, GridFlags.Destructible, ALL);
        tp.AddTile(127);
        tilePatterns.Add(tp);

        // Optional Tile Patterns (no 22, 45, 40, 16, 24, 50, 60)

        // Bottom Left
        tp = new TilePattern(this, SpriteLevel.Floor, 22, 46);
        // Optional rules pass two extra numbers to TilePattern, here 22 and 46. Each rule's first
        // number appears in the heading's list, in the same order as the rules.
        tp.SetFlagPattern(ALL, ALL, ALL, ALL, GridFlags.Passable | GridFlags.Exact, ALL, ALL, ALL, ALL);
        tp.AddTile(155);
        tp.AddTile(172);
        // Every optional rule sets this flag and is added to optionalTilePatterns rather than
        // tilePatterns.
        tp.SetEffectFlag = true;
        optionalTilePatterns.Add(tp);

        // Top Left
        tp = new TilePattern(this, SpriteLevel.Floor, 45, 63);
        // Same centre rule as Bottom Left, told apart by its numbers 45 and 63 and its sprites.
        // 154 and 171 sit one column left of 155 and 172.
        tp.SetFlagPattern(ALL, ALL, ALL, ALL, GridFlags.Passable | GridFlags.Exact, ALL, ALL, ALL, ALL);
        tp.AddTile(154);
        tp.AddTile(171);
        tp.SetEffectFlag = true;
        optionalTilePatterns.Add(tp);

        // Center
        tp = new TilePattern(this, SpriteLevel.Floor, 40, 62);
        tp.SetFlagPattern(ALL, ALL, ALL, ALL, GridFlags.Passable | GridFlags.Exact, ALL, ALL, ALL, ALL);
        // Three sprites stacked in one column. 139, 156 and 173 differ by 17, so they are rows
        // 8–10 of column 3.
        tp.AddTile(139);
        tp.AddTile(156);
        tp.AddTile(173);
        tp.SetEffectFlag = true;
        optionalTilePatterns.Add(tp);

        // Left
        tp = new TilePattern(this, SpriteLevel.Floor, 16, 41);
        // This pattern also requires the left neighbour to be exactly Destructible, so it only applies
        // next to such a cell.
        tp.SetFlagPattern(ALL, ALL, ALL, GridFlags.Destructible | GridFlags.Exact, GridFlags.Passable | GridFlags.Exact, ALL, ALL, ALL, ALL);
        // 153 is row 9, column 0, beside sprite 154 used by Top Left.
        tp.AddTile(153);
        tp.SetEffectFlag = true;
        optionalTilePatterns.Add(tp);

        // Top
        tp = new TilePattern(this, SpriteLevel.Floor, 24, 33);
        // This pattern requires the right neighbour to be exactly Destructible instead of the left.
        tp.SetFlagPattern(ALL, ALL, ALL, ALL, GridFlags.Passable | GridFlags.Exact, GridFlags.Destructible | GridFlags.Exact, ALL, ALL, ALL);
        // 170 is row 10, column 0, directly below 153.
        tp.AddTile(170);
        tp.SetEffectFlag = true;
        optionalTilePatterns.Add(tp);

        // Right
        tp = new TilePattern(this, SpriteLevel.Floor, 50, 61);
        // Unlike the other floor options, this one matches exactly Flyable, without Passable.
        tp.SetFlagPattern(ALL, ALL, ALL, ALL, GridFlags.Flyable | GridFlags.Exact, ALL, ALL, ALL, ALL);
        // 36 is listed twice, so the list holds three entries for two distinct sprites, 35 and 36.
        // Both are row 2, between the 34 and 37 used for Passable|Flyable ground.
        tp.AddTile(36);
        tp.AddTile(35);
        tp.AddTile(36);
        tp.SetEffectFlag = true;
        optionalTilePatterns.Add(tp);

        // Wall
        tp = new TilePattern(this, SpriteLevel.Wall, 60, 85);
        tp.SetFlagPattern(ALL, ALL, ALL, ALL, GridFlags.Destructible, ALL, ALL, ALL, ALL);
        // Same Destructible centre as the first Wall rule. Sprites 157 and 158 are row 9, columns
        // 4 and 5.
        tp.AddTile(157);
        tp.AddTile(158);
        tp.SetEffectFlag = true;
        optionalTilePatterns.Add(tp);

        // Add custom tile graphics
        customTileGraphics.Add(CustomTileGraphic.StairsUp, 7);
        customTileGraphics.Add(CustomTileGraphic.StairsDown, 24);
        customTileGraphics.Add(CustomTileGraphic.SignPost, 41);
        customTileGraphics.Add(CustomTileGraphic.AltarPlinth, 58);
    }
}
