/*
 * Builds a tileset for the dungeon texture at "textures/Tilesets/dirtAndStone", all inside the
 * constructor. The constructor fills two lists inherited from Tileset with TilePattern objects.
 * Each pattern ties a sprite level and a set of GridFlags requirements to one or more tile
 * indices. Ordinary floor and wall patterns go into tilePatterns. The special patterns are created
 * with the arguments 2 and 4 instead of -1 and -1, have SetEffectFlag turned on, and go into
 * optionalTilePatterns. Nothing happens after construction, because the class declares no fields
 * or methods of its own.
 */
using UnityEngine;

public class TilesetDungeon : Tileset {

	/// <summary>
	/// The base constructor receives the texture path and the numbers 11 and 5. Every tile index
	/// used below refers to that texture, so changing the path means checking each AddTile value
	/// against the new image.
	/// </summary>
	public TilesetDungeon() : base("textures/Tilesets/dirtAndStone", 11, 5) {
		// One local is reused for every pattern. Each pattern must be added to its list before the
		// next new replaces the reference, or the previous pattern is silently lost.
		TilePattern pattern;

		// Floor
		pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		// The floor uses a single flag at position 4 instead of a full nine-value SetFlagPattern.
		// Position 4, counted from zero, is the same slot that holds the middle argument of every
		// SetFlagPattern call in this file.
		pattern.SetFlag(4, GridFlags.Passable);
		// Five interchangeable tiles (2, 3, 4, 13, 24) are attached to the one floor pattern,
		// unlike every wall pattern, each of which gets exactly one tile.
		pattern.AddTile(2);
		pattern.AddTile(3);
		pattern.AddTile(4);
		pattern.AddTile(13);
		pattern.AddTile(24);
		this.tilePatterns.Add(pattern);

		// Walls
		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// The nine flags are written as three rows of three. Here the middle column (top, centre,
		// bottom) is Destructible, left and right of centre are Passable, and the four corners are
		// All.
		pattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All,
							   GridFlags.Passable, GridFlags.Destructible, GridFlags.Passable,
							   GridFlags.All, GridFlags.Destructible, GridFlags.All);
		pattern.AddTile(5);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// The Passable cells are the top-left, bottom-left and bottom-right positions, and every
		// other cell is Destructible.
		pattern.SetFlagPattern(GridFlags.Passable, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.Passable, GridFlags.Destructible, GridFlags.Passable);
		pattern.AddTile(6);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// The whole first column plus the bottom-right cell are Passable. The rest is
		// Destructible.
		pattern.SetFlagPattern(GridFlags.Passable, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.Passable, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.Passable, GridFlags.Destructible, GridFlags.Passable);
		pattern.AddTile(7);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// The first two rows are entirely Destructible, and the last row is Passable,
		// Destructible, Passable.
		pattern.SetFlagPattern(GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.Passable, GridFlags.Destructible, GridFlags.Passable);
		pattern.AddTile(8);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// This is the tile 8 layout with the right column of the first two rows also Passable,
		// giving Passable down the whole last column and at bottom-left.
		pattern.SetFlagPattern(GridFlags.Destructible, GridFlags.Destructible, GridFlags.Passable,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.Passable,
							   GridFlags.Passable, GridFlags.Destructible, GridFlags.Passable);
		pattern.AddTile(9);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// This differs from the tile 9 pattern only in the middle-right cell, which is
		// Destructible here.
		pattern.SetFlagPattern(GridFlags.Destructible, GridFlags.Destructible, GridFlags.Passable,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.Passable, GridFlags.Destructible, GridFlags.Passable);
		pattern.AddTile(10);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// The centre column and middle-left cell are Destructible, and the remaining five cells
		// are Passable.
		pattern.SetFlagPattern(GridFlags.Passable, GridFlags.Destructible, GridFlags.Passable,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.Passable,
							   GridFlags.Passable, GridFlags.Destructible, GridFlags.Passable);
		pattern.AddTile(14);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// This matches the tile 5 pattern except that the bottom-middle cell is Passable instead
		// of Destructible.
		pattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All,
							   GridFlags.Passable, GridFlags.Destructible, GridFlags.Passable,
							   GridFlags.All, GridFlags.Passable, GridFlags.All);
		pattern.AddTile(15);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// This is the left-right mirror of the tile 14 pattern, with Destructible at middle-right
		// instead of middle-left.
		pattern.SetFlagPattern(GridFlags.Passable, GridFlags.Destructible, GridFlags.Passable,
							   GridFlags.Passable, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.Passable, GridFlags.Destructible, GridFlags.Passable);
		pattern.AddTile(16);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// The last row is entirely Passable, as is the top-left cell. Every other cell is
		// Destructible.
		pattern.SetFlagPattern(GridFlags.Passable, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.Passable, GridFlags.Passable, GridFlags.Passable);
		pattern.AddTile(17);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// The last row's centre is Passable with All corners, and middle-left is Passable. The
		// right side and the top-middle are Destructible.
		pattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.Passable, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.All, GridFlags.Passable, GridFlags.All);
		pattern.AddTile(18);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// The first two rows are entirely Destructible. The last row is All, Passable, All.
		pattern.SetFlagPattern(GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.All, GridFlags.Passable, GridFlags.All);
		pattern.AddTile(19);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// This mirrors the tile 18 pattern left to right.
		pattern.SetFlagPattern(GridFlags.Destructible, GridFlags.Destructible, GridFlags.All,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.Passable,
							   GridFlags.All, GridFlags.Passable, GridFlags.All);
		pattern.AddTile(20);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// This mirrors the tile 17 pattern left to right.
		pattern.SetFlagPattern(GridFlags.Destructible, GridFlags.Destructible, GridFlags.Passable,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.Passable, GridFlags.Passable, GridFlags.Passable);
		pattern.AddTile(21);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// Only the top-middle, middle-left and centre cells are Destructible.
		pattern.SetFlagPattern(GridFlags.Passable, GridFlags.Destructible, GridFlags.Passable,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.Passable,
							   GridFlags.Passable, GridFlags.Passable, GridFlags.Passable);
		pattern.AddTile(25);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// Only the centre is Destructible and all eight neighbours are Passable, the one fully
		// surrounded case in this list.
		pattern.SetFlagPattern(GridFlags.Passable, GridFlags.Passable, GridFlags.Passable,
							   GridFlags.Passable, GridFlags.Destructible, GridFlags.Passable,
							   GridFlags.Passable, GridFlags.Passable, GridFlags.Passable);
		pattern.AddTile(26);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// This mirrors the tile 25 pattern left to right, with middle-right Destructible instead
		// of middle-left.
		pattern.SetFlagPattern(GridFlags.Passable, GridFlags.Destructible, GridFlags.Passable,
							   GridFlags.Passable, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.Passable, GridFlags.Passable, GridFlags.Passable);
		pattern.AddTile(27);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// Only the top-left and bottom-left cells are Passable.
		pattern.SetFlagPattern(GridFlags.Passable, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.Passable, GridFlags.Destructible, GridFlags.Destructible);
		pattern.AddTile(28);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// The left column is All, Passable, All, and the remaining six cells are Destructible.
		pattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible,GridFlags.Destructible,
							   GridFlags.Passable, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.All, GridFlags.Destructible, GridFlags.Destructible);
		pattern.AddTile(29);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// All nine cells are Destructible, the only wall pattern here with no Passable or All
		// cell.
		pattern.SetFlagPattern(GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible);
		pattern.AddTile(30);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// This mirrors the tile 29 pattern left to right.
		pattern.SetFlagPattern(GridFlags.Destructible, GridFlags.Destructible, GridFlags.All,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.Passable,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.All);
		pattern.AddTile(31);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// Only the top-right and bottom-right cells are Passable, mirroring the tile 28 pattern.
		pattern.SetFlagPattern(GridFlags.Destructible, GridFlags.Destructible, GridFlags.Passable,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.Passable);
		pattern.AddTile(32);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// The first row is entirely Passable. The middle-left, centre and bottom-middle cells are
		// Destructible.
		pattern.SetFlagPattern(GridFlags.Passable, GridFlags.Passable, GridFlags.Passable,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.Passable,
							   GridFlags.Passable, GridFlags.Destructible, GridFlags.Passable);
		pattern.AddTile(36);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// This is the tile 15 pattern flipped top to bottom, with Passable above and Destructible
		// below the centre.
		pattern.SetFlagPattern(GridFlags.All, GridFlags.Passable, GridFlags.All,
							   GridFlags.Passable, GridFlags.Destructible, GridFlags.Passable,
							   GridFlags.All, GridFlags.Destructible, GridFlags.All);
		pattern.AddTile(37);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// This mirrors the tile 36 pattern left to right.
		pattern.SetFlagPattern(GridFlags.Passable, GridFlags.Passable, GridFlags.Passable,
							   GridFlags.Passable, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.Passable, GridFlags.Destructible, GridFlags.Passable);
		pattern.AddTile(38);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// The first row is Passable. The middle row and the bottom-middle and bottom-right cells
		// are Destructible.
		pattern.SetFlagPattern(GridFlags.Passable, GridFlags.Passable, GridFlags.Passable,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.Passable, GridFlags.Destructible, GridFlags.Destructible);
		pattern.AddTile(39);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// The top is All, Passable, All, and middle-left is Passable. The centre, right and
		// bottom-right block is Destructible.
		pattern.SetFlagPattern(GridFlags.All, GridFlags.Passable, GridFlags.All,
							   GridFlags.Passable, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.All, GridFlags.Destructible, GridFlags.Destructible);
		pattern.AddTile(40);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// This is the tile 19 pattern flipped top to bottom, with the last two rows entirely
		// Destructible.
		pattern.SetFlagPattern(GridFlags.All, GridFlags.Passable, GridFlags.All,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible);
		pattern.AddTile(41);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// This mirrors the tile 40 pattern left to right.
		pattern.SetFlagPattern(GridFlags.All, GridFlags.Passable, GridFlags.All,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.Passable,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.All);
		pattern.AddTile(42);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// This mirrors the tile 39 pattern left to right.
		pattern.SetFlagPattern(GridFlags.Passable, GridFlags.Passable, GridFlags.Passable,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.Passable);
		pattern.AddTile(43);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// The centre row and centre column are Destructible and the four corners are Passable, a
		// plus shape.
		pattern.SetFlagPattern(GridFlags.Passable, GridFlags.Destructible, GridFlags.Passable,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.Passable, GridFlags.Destructible, GridFlags.Passable);
		pattern.AddTile(46);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// Above, below and left of the centre are Passable, the corners are All, and only the
		// centre and middle-right cells are Destructible.
		pattern.SetFlagPattern(GridFlags.All, GridFlags.Passable, GridFlags.All,
							   GridFlags.Passable, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.All, GridFlags.Passable, GridFlags.All);
		pattern.AddTile(47);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// The whole middle row is Destructible, with Passable above and below the centre and All
		// corners.
		pattern.SetFlagPattern(GridFlags.All, GridFlags.Passable, GridFlags.All,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.All, GridFlags.Passable, GridFlags.All);
		pattern.AddTile(48);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// This mirrors the tile 47 pattern left to right.
		pattern.SetFlagPattern(GridFlags.All, GridFlags.Passable, GridFlags.All,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.Passable,
							   GridFlags.All, GridFlags.Passable, GridFlags.All);
		pattern.AddTile(49);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// The top-left, top-right and bottom-left corners are Passable, and everything else is
		// Destructible.
		pattern.SetFlagPattern(GridFlags.Passable, GridFlags.Destructible, GridFlags.Passable,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.Passable, GridFlags.Destructible, GridFlags.Destructible);
		pattern.AddTile(50);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// The top corners and the middle-left and bottom-left cells are Passable, so the whole
		// left column is Passable.
		pattern.SetFlagPattern(GridFlags.Passable, GridFlags.Destructible, GridFlags.Passable,
							   GridFlags.Passable, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.Passable, GridFlags.Destructible, GridFlags.Destructible);
		pattern.AddTile(51);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// Only the two top corners are Passable.
		pattern.SetFlagPattern(GridFlags.Passable, GridFlags.Destructible, GridFlags.Passable,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible);
		pattern.AddTile(52);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// This mirrors the tile 51 pattern left to right.
		pattern.SetFlagPattern(GridFlags.Passable, GridFlags.Destructible, GridFlags.Passable,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.Passable,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.Passable);
		pattern.AddTile(53);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// This mirrors the tile 50 pattern left to right.
		pattern.SetFlagPattern(GridFlags.Passable, GridFlags.Destructible, GridFlags.Passable,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.Passable);
		pattern.AddTile(54);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// Every cell except bottom-right is Destructible. This and the next three patterns each
		// leave a single different corner Passable.
		pattern.SetFlagPattern(GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.Passable);
		pattern.AddTile(55);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// Only the bottom-left corner is Passable.
		pattern.SetFlagPattern(GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.Passable, GridFlags.Destructible, GridFlags.Destructible);
		pattern.AddTile(56);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// Only the top-left corner is Passable.
		pattern.SetFlagPattern(GridFlags.Passable, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible);
		pattern.AddTile(57);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// Only the top-right corner is Passable, completing the four single-corner cases.
		pattern.SetFlagPattern(GridFlags.Destructible, GridFlags.Destructible, GridFlags.Passable,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible);
		pattern.AddTile(58);
		this.tilePatterns.Add(pattern);

		// Special Tile Rules
		pattern = new TilePattern(this, SpriteLevel.Wall, 2, 4);
		// The special patterns pass 2 and 4 where the regular ones pass -1 and -1. This one
		// requires a Destructible middle row and a Passable last row, and leaves the first row as
		// All.
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.Passable, GridFlags.Passable, GridFlags.Passable);
		pattern.AddTile(0);
		// Every pattern placed in optionalTilePatterns, here and in TilesetDungeonTest, sets
		// SetEffectFlag. No pattern in tilePatterns does.
		pattern.SetEffectFlag = true;
		this.optionalTilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, 2, 4);
		// Only the centre (Destructible) and bottom-middle (Passable) cells are specified. The
		// same nine flags repeat unchanged for tiles 1, 11, 12, 22, 23, 33, 34 and 44, so these
		// eight patterns differ only in their tile index.
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
							   GridFlags.All, GridFlags.Destructible, GridFlags.All,
							   GridFlags.All, GridFlags.Passable, GridFlags.All);
		pattern.AddTile(1);
		pattern.SetEffectFlag = true;
		this.optionalTilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, 2, 4);
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
							   GridFlags.All, GridFlags.Destructible, GridFlags.All,
							   GridFlags.All, GridFlags.Passable, GridFlags.All);
		pattern.AddTile(11);
		pattern.SetEffectFlag = true;
		this.optionalTilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, 2, 4);
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
							   GridFlags.All, GridFlags.Destructible, GridFlags.All,
							   GridFlags.All, GridFlags.Passable, GridFlags.All);
		pattern.AddTile(12);
		pattern.SetEffectFlag = true;
		this.optionalTilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, 2, 4);
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
							   GridFlags.All, GridFlags.Destructible, GridFlags.All,
							   GridFlags.All, GridFlags.Passable, GridFlags.All);
		pattern.AddTile(22);
		pattern.SetEffectFlag = true;
		this.optionalTilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, 2, 4);
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
							   GridFlags.All, GridFlags.Destructible, GridFlags.All,
							   GridFlags.All, GridFlags.Passable, GridFlags.All);
		pattern.AddTile(23);
		pattern.SetEffectFlag = true;
		this.optionalTilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, 2, 4);
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
							   GridFlags.All, GridFlags.Destructible, GridFlags.All,
							   GridFlags.All, GridFlags.Passable, GridFlags.All);
		pattern.AddTile(33);
		pattern.SetEffectFlag = true;
		this.optionalTilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, 2, 4);
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
							   GridFlags.All, GridFlags.Destructible, GridFlags.All,
							   GridFlags.All, GridFlags.Passable, GridFlags.All);
		pattern.AddTile(34);
		pattern.SetEffectFlag = true;
		this.optionalTilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, 2, 4);
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
							   GridFlags.All, GridFlags.Destructible, GridFlags.All,
							   GridFlags.All, GridFlags.Passable, GridFlags.All);
		pattern.AddTile(44);
		pattern.SetEffectFlag = true;
		this.optionalTilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, 2, 4);
		// Unlike the eight identical patterns before it, this one also requires a Destructible
		// middle-left cell and a Passable bottom-left cell.
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.All,
							   GridFlags.Passable, GridFlags.Passable, GridFlags.All);
		pattern.AddTile(45);
		pattern.SetEffectFlag = true;
		this.optionalTilePatterns.Add(pattern);
	}
}
