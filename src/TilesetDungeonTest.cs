/*
 * Builds a test tileset from the "textures/Tilesets/tiletest2" texture in its constructor. The
 * constructor fills the inherited tilePatterns and optionalTilePatterns lists the same way
 * TilesetDungeon does. It also maps three CustomTileGraphic values to fixed tile indices in
 * customTileGraphics.
 */
using UnityEngine;

public class TilesetDungeonTest : Tileset {

	/// <summary>
	/// The base constructor receives the texture path and the numbers 8 and 8. Every index passed
	/// to AddTile or customTileGraphics refers to that texture.
	/// </summary>
	public TilesetDungeonTest() : base("textures/Tilesets/tiletest2", 8, 8) {
		TilePattern pattern;

		// Floors
		pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		// Only the centre must be Passable and the other eight cells are All. The four tiles 0 to
		// 3 share this one pattern.
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
							   GridFlags.All, GridFlags.Passable, GridFlags.All,
							   GridFlags.All, GridFlags.All, GridFlags.All);
		pattern.AddTile(0);
		pattern.AddTile(1);
		pattern.AddTile(2);
		pattern.AddTile(3);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		// This is the plain floor requirement plus a Destructible top-middle cell.
		pattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All,
							   GridFlags.All, GridFlags.Passable, GridFlags.All,
							   GridFlags.All, GridFlags.All, GridFlags.All);
		pattern.AddTile(12);
		this.tilePatterns.Add(pattern);

		// Wall
		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// The base wall case constrains only the centre. The patterns that follow each add one or
		// two Passable sides around a Destructible centre.
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
							   GridFlags.All, GridFlags.Destructible, GridFlags.All,
							   GridFlags.All, GridFlags.All, GridFlags.All);
		pattern.AddTile(4);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// This adds a Passable cell below the centre.
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
							   GridFlags.All, GridFlags.Destructible, GridFlags.All,
							   GridFlags.All, GridFlags.Passable, GridFlags.All);
		pattern.AddTile(8);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// This adds a Passable cell above the centre.
		pattern.SetFlagPattern(GridFlags.All, GridFlags.Passable, GridFlags.All,
							   GridFlags.All, GridFlags.Destructible, GridFlags.All,
							   GridFlags.All, GridFlags.All, GridFlags.All);
		pattern.AddTile(9);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// This adds a Passable cell left of the centre.
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
							   GridFlags.Passable, GridFlags.Destructible, GridFlags.All,
							   GridFlags.All, GridFlags.All, GridFlags.All);
		pattern.AddTile(10);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// This adds a Passable cell right of the centre.
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
							   GridFlags.All, GridFlags.Destructible, GridFlags.Passable,
							   GridFlags.All, GridFlags.All, GridFlags.All);
		pattern.AddTile(11);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// Passable cells are required above and to the right of the centre.
		pattern.SetFlagPattern(GridFlags.All, GridFlags.Passable, GridFlags.All,
							   GridFlags.All, GridFlags.Destructible, GridFlags.Passable,
							   GridFlags.All, GridFlags.All, GridFlags.All);
		pattern.AddTile(16);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// Passable cells are required to the right of and below the centre.
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
							   GridFlags.All, GridFlags.Destructible, GridFlags.Passable,
							   GridFlags.All, GridFlags.Passable, GridFlags.All);
		pattern.AddTile(17);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// Passable cells are required to the left of and below the centre.
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
							   GridFlags.Passable, GridFlags.Destructible, GridFlags.All,
							   GridFlags.All, GridFlags.Passable, GridFlags.All);
		pattern.AddTile(18);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// Passable cells are required above and to the left of the centre.
		pattern.SetFlagPattern(GridFlags.All, GridFlags.Passable, GridFlags.All,
							   GridFlags.Passable, GridFlags.Destructible, GridFlags.All,
							   GridFlags.All, GridFlags.All, GridFlags.All);
		pattern.AddTile(19);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// The left and bottom neighbours are Destructible and the bottom-left corner between them
		// is Passable. The next three patterns repeat this shape at the other three corners.
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.All,
							   GridFlags.Passable, GridFlags.Destructible, GridFlags.All);
		pattern.AddTile(24);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// The top and left neighbours are Destructible, with a Passable top-left corner.
		pattern.SetFlagPattern(GridFlags.Passable, GridFlags.Destructible, GridFlags.All,
							   GridFlags.Destructible, GridFlags.Destructible, GridFlags.All,
							   GridFlags.All, GridFlags.All, GridFlags.All);
		pattern.AddTile(25);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// The top and right neighbours are Destructible, with a Passable top-right corner.
		pattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.Passable,
							   GridFlags.All, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.All, GridFlags.All, GridFlags.All);
		pattern.AddTile(26);
		this.tilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// The right and bottom neighbours are Destructible, with a Passable bottom-right corner.
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
							   GridFlags.All, GridFlags.Destructible, GridFlags.Destructible,
							   GridFlags.All, GridFlags.Destructible, GridFlags.Passable);
		pattern.AddTile(27);
		this.tilePatterns.Add(pattern);
		

		// Stairs + Rubble
		pattern = new TilePattern(this, SpriteLevel.Floor, 25, 50);
		// This optional pattern is on the Floor level and passes 25 and 50 where the regular
		// patterns pass -1 and -1. Its flags match the plain floor pattern, requiring only a
		// Passable centre.
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
							   GridFlags.All, GridFlags.Passable, GridFlags.All,
							   GridFlags.All, GridFlags.All, GridFlags.All);
		// Nine tiles (5–7, 13–15 and 21–23) share this one optional pattern.
		pattern.AddTile(5);
		pattern.AddTile(6);
		pattern.AddTile(7);
		pattern.AddTile(13);
		pattern.AddTile(14);
		pattern.AddTile(15);
		pattern.AddTile(21);
		pattern.AddTile(22);
		pattern.AddTile(23);
		pattern.SetEffectFlag = true;
		this.optionalTilePatterns.Add(pattern);
		
		// Custom Tiles
		this.customTileGraphics.Add(CustomTileGraphic.StairsUp, 32);
		this.customTileGraphics.Add(CustomTileGraphic.StairsDown, 33);
		this.customTileGraphics.Add(CustomTileGraphic.SignPost, 34);
	}
}
