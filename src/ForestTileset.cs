/*
 * Builds the forest tileset entirely inside its constructor by filling inherited collections with
 * fixed data, so nothing here is computed at run time. Each block creates a TilePattern for one
 * sprite level and gives it a 3×3 GridFlags grid. The existing comments read that grid row by row
 * from top-left with the cell itself in the middle. Each block then adds one or more candidate
 * tile indices and appends the pattern to tilePatterns. A later group goes to optionalTilePatterns
 * instead, carrying an explicit number pair and SetEffectFlag. The last step maps four
 * CustomTileGraphic keys straight to single tile indices.
 */
using UnityEngine;


/// <summary>
/// A Tileset subclass whose only member is the constructor; adding or changing a tile means adding
/// or editing a block in the matching region.
/// </summary>
public class ForestTileset : Tileset {
	/// <summary>
	/// Hands the texture path and the pair 17, 17 to Tileset; tiles that form one set below, such
	/// as 21, 38, 55 and 72, are 17 apart.
	/// </summary>
	public ForestTileset()
		: base("textures/Tilesets/forestTileset", 17, 17) {
			// Reassigned at the top of every block, so each block configures only the pattern it
			// has just created before adding it to a list.
			TilePattern pattern;
			#region automatableTilePatterns
			// Plain floor: a Passable centre with every other slot set to All, offering four
			// interchangeable tiles, 0 to 3.
			pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.All, GridFlags.All,
				GridFlags.All, GridFlags.Passable, GridFlags.All,
				GridFlags.All, GridFlags.All, GridFlags.All);
			pattern.AddTile(0);
			pattern.AddTile(1);
			pattern.AddTile(2);
			pattern.AddTile(3);
			tilePatterns.Add(pattern);
			
			// Same shape with a Flyable centre and two choices, 4 and 5; the fly-only edge blocks
			// further down test the narrower Flyable|NotPassable.
			pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.All, GridFlags.All,
				GridFlags.All, GridFlags.Flyable, GridFlags.All,
				GridFlags.All, GridFlags.All, GridFlags.All);
			pattern.AddTile(4);
			pattern.AddTile(5);
			tilePatterns.Add(pattern);
			
			// Base wall fill on the Wall level: a Destructible centre with every other slot All,
			// and twelve tiles in four rows of three (21-23, 38-40, 55-57, 72-74).
			pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.All, GridFlags.All,
				GridFlags.All, GridFlags.Destructible, GridFlags.All,
				GridFlags.All, GridFlags.All, GridFlags.All);
			pattern.AddTile(21);
			pattern.AddTile(22);
			pattern.AddTile(23);
			pattern.AddTile(38);
			pattern.AddTile(39);
			pattern.AddTile(40);
			pattern.AddTile(55);
			pattern.AddTile(56);
			pattern.AddTile(57);
			pattern.AddTile(72);
			pattern.AddTile(73);
			pattern.AddTile(74);
			tilePatterns.Add(pattern);
			
			// The next four blocks each add one NotPassable orthogonal neighbour to the
			// Destructible centre, each with two tiles 17 apart: bottom here (17, 34), then top
			// (18, 35), left (19, 36) and right (20, 37).
			pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.All, GridFlags.All,
				GridFlags.All, GridFlags.Destructible, GridFlags.All,
				GridFlags.All, GridFlags.NotPassable, GridFlags.All);
			pattern.AddTile(17);
			pattern.AddTile(34);
			tilePatterns.Add(pattern);
			
			pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.NotPassable, GridFlags.All,
				GridFlags.All, GridFlags.Destructible, GridFlags.All,
				GridFlags.All, GridFlags.All, GridFlags.All);
			pattern.AddTile(18);
			pattern.AddTile(35);
			tilePatterns.Add(pattern);
			
			pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.All, GridFlags.All,
				GridFlags.NotPassable, GridFlags.Destructible, GridFlags.All,
				GridFlags.All, GridFlags.All, GridFlags.All);
			pattern.AddTile(19);
			pattern.AddTile(36);
			tilePatterns.Add(pattern);
			
			pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.All, GridFlags.All,
				GridFlags.All, GridFlags.Destructible, GridFlags.NotPassable,
				GridFlags.All, GridFlags.All, GridFlags.All);
			pattern.AddTile(20);
			pattern.AddTile(37);
			tilePatterns.Add(pattern);
			
			// Four blocks require two Passable orthogonal neighbours around the Destructible
			// centre: top and right here, then right and bottom (52), left and bottom (53), top
			// and left (54).
			pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.Passable, GridFlags.All,
				GridFlags.All, GridFlags.Destructible, GridFlags.Passable,
				GridFlags.All, GridFlags.All, GridFlags.All);
			pattern.AddTile(282);
			pattern.AddTile(51);
			tilePatterns.Add(pattern);
			
			pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.All, GridFlags.All,
				GridFlags.All, GridFlags.Destructible, GridFlags.Passable,
				GridFlags.All, GridFlags.Passable, GridFlags.All);
			pattern.AddTile(52);
			tilePatterns.Add(pattern);
			
			pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.All, GridFlags.All,
				GridFlags.Passable, GridFlags.Destructible, GridFlags.All,
				GridFlags.All, GridFlags.Passable, GridFlags.All);
			pattern.AddTile(53);
			tilePatterns.Add(pattern);
			
			pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.Passable, GridFlags.All,
				GridFlags.Passable, GridFlags.Destructible, GridFlags.All,
				GridFlags.All, GridFlags.All, GridFlags.All);
			pattern.AddTile(54);
			tilePatterns.Add(pattern);
			
			// Four corner blocks each need two orthogonal Destructible neighbours and NotPassable
			// at the diagonal between them: bottom-right here (68), then bottom-left (69),
			// top-left (70) and top-right (71).
			pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.All, GridFlags.All,
				GridFlags.All, GridFlags.Destructible, GridFlags.Destructible,
				GridFlags.All, GridFlags.Destructible, GridFlags.NotPassable);
			pattern.AddTile(68);
			tilePatterns.Add(pattern);
			
			pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.All, GridFlags.All,
				GridFlags.Destructible, GridFlags.Destructible, GridFlags.All,
				GridFlags.NotPassable, GridFlags.Destructible, GridFlags.All);
			pattern.AddTile(69);
			tilePatterns.Add(pattern);
			
			pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
			pattern.SetFlagPattern(
				GridFlags.NotPassable, GridFlags.Destructible, GridFlags.All,
				GridFlags.Destructible, GridFlags.Destructible, GridFlags.All,
				GridFlags.All, GridFlags.All, GridFlags.All);
			pattern.AddTile(70);
			tilePatterns.Add(pattern);
			
			pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.Destructible, GridFlags.NotPassable,
				GridFlags.All, GridFlags.Destructible, GridFlags.Destructible,
				GridFlags.All, GridFlags.All, GridFlags.All);
			pattern.AddTile(71);
			tilePatterns.Add(pattern);
			
			// Fly-only (Flyable, not Passable) edge pieces. Each one is placed by which
			// orthogonal neighbours are Destructible.
			pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
			// Bottom neighbour Destructible picks 85; the next three blocks move that single
			// Destructible side to the top (86), left (87) and right (88).
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.All, GridFlags.All,
				GridFlags.All, GridFlags.Flyable | GridFlags.NotPassable, GridFlags.All,
				GridFlags.All, GridFlags.Destructible, GridFlags.All);
			pattern.AddTile(85);
			tilePatterns.Add(pattern);
			
			pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.Destructible, GridFlags.All,
				GridFlags.All, GridFlags.Flyable | GridFlags.NotPassable, GridFlags.All,
				GridFlags.All, GridFlags.All, GridFlags.All);
			pattern.AddTile(86);
			tilePatterns.Add(pattern);
			
			pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.All, GridFlags.All,
				GridFlags.Destructible, GridFlags.Flyable | GridFlags.NotPassable, GridFlags.All,
				GridFlags.All, GridFlags.All, GridFlags.All);
			pattern.AddTile(87);
			tilePatterns.Add(pattern);
			
			pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.All, GridFlags.All,
				GridFlags.All, GridFlags.Flyable | GridFlags.NotPassable, GridFlags.Destructible,
				GridFlags.All, GridFlags.All, GridFlags.All);
			pattern.AddTile(88);
			tilePatterns.Add(pattern);
			
			// Two-sided fly-only corners, tiles 102-105. Each requires two orthogonal Destructible
			// neighbours.
			pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
			// Top and right here (102), then right and bottom (103), left and bottom (104), top
			// and left (105).
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.Destructible, GridFlags.All,
				GridFlags.All, GridFlags.Flyable | GridFlags.NotPassable, GridFlags.Destructible,
				GridFlags.All, GridFlags.All, GridFlags.All);
			pattern.AddTile(102);
			tilePatterns.Add(pattern);
			
			pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.All, GridFlags.All,
				GridFlags.All, GridFlags.Flyable | GridFlags.NotPassable, GridFlags.Destructible,
				GridFlags.All, GridFlags.Destructible, GridFlags.All);
			pattern.AddTile(103);
			tilePatterns.Add(pattern);
			
			pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.All, GridFlags.All,
				GridFlags.Destructible, GridFlags.Flyable | GridFlags.NotPassable, GridFlags.All,
				GridFlags.All, GridFlags.Destructible, GridFlags.All);
			pattern.AddTile(104);
			tilePatterns.Add(pattern);
			
			pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.Destructible, GridFlags.All,
				GridFlags.Destructible, GridFlags.Flyable | GridFlags.NotPassable, GridFlags.All,
				GridFlags.All, GridFlags.All, GridFlags.All);
			pattern.AddTile(105);
			tilePatterns.Add(pattern);
			
			// These are inner corners. The two orthogonal neighbours must be fly-only and the
			// diagonal between them must be Destructible.
			pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
			// Top and right fly-only with a Destructible top-right gives 119; 120 uses right,
			// bottom and bottom-right; 121 uses left, bottom and bottom-left.
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.Flyable | GridFlags.NotPassable, GridFlags.Destructible,
				GridFlags.All, GridFlags.Flyable | GridFlags.NotPassable, GridFlags.Flyable | GridFlags.NotPassable,
				GridFlags.All, GridFlags.All, GridFlags.All);
			pattern.AddTile(119);
			tilePatterns.Add(pattern);
			
			pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.All, GridFlags.All,
				GridFlags.All, GridFlags.Flyable | GridFlags.NotPassable, GridFlags.Flyable | GridFlags.NotPassable,
				GridFlags.All, GridFlags.Flyable | GridFlags.NotPassable, GridFlags.Destructible);
			pattern.AddTile(120);
			tilePatterns.Add(pattern);
			
			pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.All, GridFlags.All,
				GridFlags.Flyable | GridFlags.NotPassable, GridFlags.Flyable | GridFlags.NotPassable, GridFlags.All,
				GridFlags.Destructible, GridFlags.Flyable | GridFlags.NotPassable, GridFlags.All);
			pattern.AddTile(121);
			tilePatterns.Add(pattern);
			
			// Unlike its three siblings, this corner tests Flyable rather than fly-only in the
			// centre and on both sides.
			pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
			// It covers the top-left case, with top and left Flyable and the top-left diagonal
			// Destructible, which the three blocks before it leave out.
			pattern.SetFlagPattern(
				GridFlags.Destructible, GridFlags.Flyable, GridFlags.All,
				GridFlags.Flyable, GridFlags.Flyable, GridFlags.All,
				GridFlags.All, GridFlags.All, GridFlags.All);
			pattern.AddTile(122);
			tilePatterns.Add(pattern);
			
			// Cells that are exactly Destructible|Flyable choose between three tiles, 136-138.
			pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
			// GridFlags.Exact is ORed into the centre flag here, unlike the Effects overlay for
			// tile 107, which tests the same two flags without it.
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.All, GridFlags.All,
				GridFlags.All, GridFlags.Destructible | GridFlags.Flyable | GridFlags.Exact, GridFlags.All,
				GridFlags.All, GridFlags.All, GridFlags.All);
			pattern.AddTile(136);
			pattern.AddTile(137);
			pattern.AddTile(138);
			tilePatterns.Add(pattern);
			
			// Effects overlays begin here. NotPassable at the centre and on three sides with a
			// Destructible right neighbour gives 106; the next two move the Destructible side to
			// the left (108) and top (90).
			pattern = new TilePattern(this, SpriteLevel.Effects, -1, -1);
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.NotPassable, GridFlags.All,
				GridFlags.NotPassable, GridFlags.NotPassable, GridFlags.Destructible,
				GridFlags.All, GridFlags.NotPassable, GridFlags.All);
			pattern.AddTile(106);
			tilePatterns.Add(pattern);
			
			pattern = new TilePattern(this, SpriteLevel.Effects, -1, -1);
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.NotPassable, GridFlags.All,
				GridFlags.Destructible, GridFlags.NotPassable, GridFlags.NotPassable,
				GridFlags.All, GridFlags.NotPassable, GridFlags.All);
			pattern.AddTile(108);
			tilePatterns.Add(pattern);
			
			pattern = new TilePattern(this, SpriteLevel.Effects, -1, -1);
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.Destructible, GridFlags.All,
				GridFlags.NotPassable, GridFlags.NotPassable, GridFlags.NotPassable,
				GridFlags.All, GridFlags.NotPassable, GridFlags.All);
			pattern.AddTile(90);
			tilePatterns.Add(pattern);
			
			// This overlay is the only one that tests Destructible|Flyable neighbours: the top and right
			// neighbours are Destructible|Flyable, and the top-right neighbour is Destructible.
			pattern = new TilePattern(this, SpriteLevel.Effects, -1, -1);
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.Destructible | GridFlags.Flyable, GridFlags.Destructible,
				GridFlags.All, GridFlags.NotPassable, GridFlags.Destructible | GridFlags.Flyable,
				GridFlags.All, GridFlags.All, GridFlags.All);
			pattern.AddTile(89);
			tilePatterns.Add(pattern);
			
			// NotPassable centre, top and left with a Destructible top-left gives 91; the next two
			// use left, bottom and bottom-left (125), then right, bottom and bottom-right (123).
			pattern = new TilePattern(this, SpriteLevel.Effects, -1, -1);
			pattern.SetFlagPattern(
				GridFlags.Destructible, GridFlags.NotPassable, GridFlags.All,
				GridFlags.NotPassable, GridFlags.NotPassable, GridFlags.All,
				GridFlags.All, GridFlags.All, GridFlags.All);
			pattern.AddTile(91);
			tilePatterns.Add(pattern);
			
			pattern = new TilePattern(this, SpriteLevel.Effects, -1, -1);
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.All, GridFlags.All,
				GridFlags.NotPassable, GridFlags.NotPassable, GridFlags.All,
				GridFlags.Destructible, GridFlags.NotPassable, GridFlags.All);
			pattern.AddTile(125);
			tilePatterns.Add(pattern);
			
			pattern = new TilePattern(this, SpriteLevel.Effects, -1, -1);
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.All, GridFlags.All,
				GridFlags.All, GridFlags.NotPassable, GridFlags.NotPassable,
				GridFlags.All, GridFlags.NotPassable, GridFlags.Destructible);
			pattern.AddTile(123);
			tilePatterns.Add(pattern);
			
			// Two Destructible orthogonal neighbours around a NotPassable centre: top and left
			// (140), top and right (141), right and bottom (142), left and bottom (143).
			pattern = new TilePattern(this, SpriteLevel.Effects, -1, -1);
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.Destructible, GridFlags.All,
				GridFlags.Destructible, GridFlags.NotPassable, GridFlags.NotPassable,
				GridFlags.All, GridFlags.NotPassable, GridFlags.All);
			pattern.AddTile(140);
			tilePatterns.Add(pattern);
			
			pattern = new TilePattern(this, SpriteLevel.Effects, -1, -1);
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.Destructible, GridFlags.All,
				GridFlags.NotPassable, GridFlags.NotPassable, GridFlags.Destructible,
				GridFlags.All, GridFlags.NotPassable, GridFlags.All);
			pattern.AddTile(141);
			tilePatterns.Add(pattern);
			
			pattern = new TilePattern(this, SpriteLevel.Effects, -1, -1);
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.NotPassable, GridFlags.All,
				GridFlags.NotPassable, GridFlags.NotPassable, GridFlags.Destructible,
				GridFlags.All, GridFlags.Destructible, GridFlags.All);
			pattern.AddTile(142);
			tilePatterns.Add(pattern);
			
			pattern = new TilePattern(this, SpriteLevel.Effects, -1, -1);
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.NotPassable, GridFlags.All,
				GridFlags.Destructible, GridFlags.NotPassable, GridFlags.NotPassable,
				GridFlags.All, GridFlags.Destructible, GridFlags.All);
			pattern.AddTile(143);
			tilePatterns.Add(pattern);
			
			// A single Destructible side at the bottom (124) joins 106, 108 and 90 to cover all
			// four sides; the next two blocks pair opposite sides, left and right (126) and top
			// and bottom (109).
			pattern = new TilePattern(this, SpriteLevel.Effects, -1, -1);
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.NotPassable, GridFlags.All,
				GridFlags.NotPassable, GridFlags.NotPassable, GridFlags.NotPassable,
				GridFlags.All, GridFlags.Destructible, GridFlags.All);
			pattern.AddTile(124);
			tilePatterns.Add(pattern);
			
			pattern = new TilePattern(this, SpriteLevel.Effects, -1, -1);
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.NotPassable, GridFlags.All,
				GridFlags.Destructible, GridFlags.NotPassable, GridFlags.Destructible,
				GridFlags.All, GridFlags.NotPassable, GridFlags.All);
			pattern.AddTile(126);
			tilePatterns.Add(pattern);
			
			pattern = new TilePattern(this, SpriteLevel.Effects, -1, -1);
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.Destructible, GridFlags.All,
				GridFlags.NotPassable, GridFlags.NotPassable, GridFlags.NotPassable,
				GridFlags.All, GridFlags.Destructible, GridFlags.All);
			pattern.AddTile(109);
			tilePatterns.Add(pattern);
			
			// The centre here is Destructible|Flyable, with all four orthogonal neighbours Destructible.
			pattern = new TilePattern(this, SpriteLevel.Effects, -1, -1);
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.Destructible, GridFlags.All,
				GridFlags.Destructible, GridFlags.Destructible | GridFlags.Flyable, GridFlags.Destructible,
				GridFlags.All, GridFlags.Destructible, GridFlags.All);
			// Tile 107 is used twice: once as this Effects overlay and once on the Wall level in
			// the next block.
			pattern.AddTile(107);
			tilePatterns.Add(pattern);
			// Same level and flag grid as the first Wall block, a Destructible centre with
			// everything else All, but with tile 107 as its only choice.
			pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.All, GridFlags.All,
				GridFlags.All, GridFlags.Destructible, GridFlags.All,
				GridFlags.All, GridFlags.All, GridFlags.All);
			pattern.AddTile(107);
			tilePatterns.Add(pattern);
			
			// These Destructible|Flyable centre overlays differ from the one above by a single orthogonal
			// neighbour that is NotPassable instead of Destructible.
			pattern = new TilePattern(this, SpriteLevel.Effects, -1, -1);
			// The NotPassable side is the bottom here (92), then the right (110), and after the
			// next block the top (127).
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.Destructible, GridFlags.All,
				GridFlags.Destructible, GridFlags.Destructible | GridFlags.Flyable, GridFlags.Destructible,
				GridFlags.All, GridFlags.NotPassable, GridFlags.All);
			pattern.AddTile(92);
			tilePatterns.Add(pattern);
			
			pattern = new TilePattern(this, SpriteLevel.Effects, -1, -1);
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.Destructible, GridFlags.All,
				GridFlags.Destructible, GridFlags.Destructible | GridFlags.Flyable, GridFlags.NotPassable,
				GridFlags.All, GridFlags.Destructible, GridFlags.All);
			pattern.AddTile(110);
			tilePatterns.Add(pattern);
			
			// Here the centre is NotPassable, not Destructible|Flyable, with three Destructible
			// sides and a NotPassable left neighbour.
			pattern = new TilePattern(this, SpriteLevel.Effects, -1, -1);
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.Destructible, GridFlags.All,
				GridFlags.NotPassable, GridFlags.NotPassable, GridFlags.Destructible,
				GridFlags.All, GridFlags.Destructible, GridFlags.All);
			pattern.AddTile(75);
			tilePatterns.Add(pattern);
			
			pattern = new TilePattern(this, SpriteLevel.Effects, -1, -1);
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.NotPassable, GridFlags.All,
				GridFlags.Destructible, GridFlags.Destructible | GridFlags.Flyable, GridFlags.Destructible,
				GridFlags.All, GridFlags.Destructible, GridFlags.All);
			pattern.AddTile(127);
			tilePatterns.Add(pattern);
			#endregion
			#region additionalTilePatterns
			// From here patterns go to optionalTilePatterns and carry explicit number pairs in
			// place of -1, -1. Each centre is Destructible|Exact and each sets SetEffectFlag to
			// true once its tiles are added.
			pattern = new TilePattern(this, SpriteLevel.Floor, 5, 8); // Tilemap coordinate
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.All, GridFlags.All,
				GridFlags.All, GridFlags.Destructible | GridFlags.Exact, GridFlags.All,
				GridFlags.All, GridFlags.All, GridFlags.All);
			pattern.AddTile(155);
			pattern.SetEffectFlag = true;
			optionalTilePatterns.Add(pattern);
			
			// Like the block before and the one after, this grid constrains only the centre, so
			// the three differ only in their number pair and tiles.
			pattern = new TilePattern(this, SpriteLevel.Floor, 77, 139); // Tilemap coordinate
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.All, GridFlags.All,
				GridFlags.All, GridFlags.Destructible | GridFlags.Exact, GridFlags.All,
				GridFlags.All, GridFlags.All, GridFlags.All);
			// Three candidate tiles; AddTile is called in the order 172, 171, 154.
			pattern.AddTile(172);
			pattern.AddTile(171);
			pattern.AddTile(154);
			pattern.SetEffectFlag = true;
			optionalTilePatterns.Add(pattern);
			
			pattern = new TilePattern(this, SpriteLevel.Floor, 37, 101); // Tilemap coordinate
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.All, GridFlags.All,
				GridFlags.All, GridFlags.Destructible | GridFlags.Exact, GridFlags.All,
				GridFlags.All, GridFlags.All, GridFlags.All);
			pattern.AddTile(139);
			pattern.AddTile(156);
			pattern.AddTile(173);
			pattern.SetEffectFlag = true;
			optionalTilePatterns.Add(pattern);
			
			// The next three loot spots also need an exactly Destructible neighbour. It is on the right here
			// and at the third spot, and on the left at the second.
			pattern = new TilePattern(this, SpriteLevel.Floor, 23, 39); // Tilemap coordinate
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.All, GridFlags.All,
				GridFlags.All, GridFlags.Destructible | GridFlags.Exact, GridFlags.Destructible | GridFlags.Exact,
				GridFlags.All, GridFlags.All, GridFlags.All);
			pattern.AddTile(188);
			pattern.SetEffectFlag = true;
			optionalTilePatterns.Add(pattern);
			
			pattern = new TilePattern(this, SpriteLevel.Floor, 13, 43); // Tilemap coordinate
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.All, GridFlags.All,
				GridFlags.Destructible | GridFlags.Exact, GridFlags.Destructible | GridFlags.Exact, GridFlags.All,
				GridFlags.All, GridFlags.All, GridFlags.All);
			pattern.AddTile(153);
			pattern.SetEffectFlag = true;
			optionalTilePatterns.Add(pattern);
			
			pattern = new TilePattern(this, SpriteLevel.Floor, 24, 33); // Tilemap coordinate
			pattern.SetFlagPattern(
				GridFlags.All, GridFlags.All, GridFlags.All,
				GridFlags.All, GridFlags.Destructible | GridFlags.Exact, GridFlags.Destructible | GridFlags.Exact,
				GridFlags.All, GridFlags.All, GridFlags.All);
			pattern.AddTile(170);
			pattern.SetEffectFlag = true;
			optionalTilePatterns.Add(pattern);
			#endregion
			#region customTileGraphics
			// Four fixed entries set by key rather than through a flag grid; the tile indices 7,
			// 24, 41 and 58 are again 17 apart.
			customTileGraphics.Add(CustomTileGraphic.StairsUp, 7);
			customTileGraphics.Add(CustomTileGraphic.StairsDown, 24);
			customTileGraphics.Add(CustomTileGraphic.SignPost, 41);
			customTileGraphics.Add(CustomTileGraphic.AltarPlinth, 58);
			#endregion
		}
}
