/*
 * Builds the cave tileset's rule table. Each TilePattern pairs a sprite level with a 3×3
 * neighbourhood of GridFlags masks, with the centre in the fifth slot, and lists the tile indices
 * to draw where a cell's neighbourhood fits. Rules go into tilePatterns in groups: plain ground,
 * wall and chasm fills first, then wall edges and corners, chasm rims, effect floors and wall
 * sides. Three rules built with two extra numbers and SetEffectFlag set go into
 * optionalTilePatterns instead. All the work happens in the constructor, which ends by mapping
 * four CustomTileGraphic keys to fixed tile indices.
 */
using UnityEngine;

public class DeepCaveTileset : Tileset
{
	/// <summary>
	/// The base call runs before the body, so tilePatterns, optionalTilePatterns and
	/// customTileGraphics come from Tileset and must already be non-null when the body starts
	/// adding to them.
	/// </summary>
	public DeepCaveTileset() : base("textures/Tilesets/deepCaveTileset", 8, 8)
	{
		// This is the base fill for walkable ground. Its only demand is a Passable centre, since
		// all eight neighbour slots are All, and it offers four tile choices, 0 to 3.
		TilePattern pat = new TilePattern(this, SpriteLevel.Floor);
		// The nine arguments read as a 3×3 grid, row by row. Slots one to three are the row above,
		// slots four and six sit left and right of the centre in slot five, and slots seven to
		// nine are the row below.
		pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
		                    GridFlags.All, GridFlags.Passable, GridFlags.All,
		                    GridFlags.All, GridFlags.All, GridFlags.All);
		pat.AddTile(0);
		pat.AddTile(1);
		pat.AddTile(2);
		pat.AddTile(3);
		// Each finished pattern is stored before pat is pointed at a new TilePattern. The variable
		// can then be reused for the next rule without changing the one already in the list.
		tilePatterns.Add(pat);
		
		// This is the base wall fill, with tiles 4 and 5. Every later rule with a Destructible
		// centre, edges and corners included, also fits this one, because a Destructible centre is
		// its only test.
		pat = new TilePattern(this, SpriteLevel.Wall);
		pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
		                    GridFlags.All, GridFlags.Destructible, GridFlags.All,
		                    GridFlags.All, GridFlags.All, GridFlags.All);
		pat.AddTile(4);
		pat.AddTile(5);
		tilePatterns.Add(pat);
		
		//------------------------ flyable
		
		pat = new TilePattern(this, SpriteLevel.Floor);
		// This is the chasm fill, with tiles 6 and 7, and only the Flyable centre is tested.
		pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
		                    GridFlags.All, GridFlags.Flyable, GridFlags.All,
		                    GridFlags.All, GridFlags.All, GridFlags.All);
		pat.AddTile(6);
		pat.AddTile(7);
		tilePatterns.Add(pat);
		
		//------------------------ passable wall
		
		pat = new TilePattern(this, SpriteLevel.Wall);
		// This wall rule keys on the neighbour below (eighth slot). The neighbour may be Passable,
		// or Flyable, not Destructible, so walls facing floor and walls facing chasm both take tile 8.
		pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
		                    GridFlags.All, GridFlags.Destructible, GridFlags.All,
		                    GridFlags.All, (GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible), GridFlags.All);
		pat.AddTile(8);
		tilePatterns.Add(pat);
		
		// This rule makes the same open-neighbour test as tile 8, but on the second slot, the
		// neighbour above, and gives tile 9. Tiles 10 and 11 below do the same on the fourth and
		// sixth slots, so 8 to 11 cover open ground below, above, left and right of a wall.
		pat = new TilePattern(this, SpriteLevel.Wall);
		pat.SetFlagPattern(GridFlags.All, (GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible), GridFlags.All,
		                    GridFlags.All, GridFlags.Destructible, GridFlags.All,
		                    GridFlags.All, GridFlags.All, GridFlags.All);
		pat.AddTile(9);
		tilePatterns.Add(pat);
		
		pat = new TilePattern(this, SpriteLevel.Wall);
		pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
		                    (GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible), GridFlags.Destructible, GridFlags.All,
		                    GridFlags.All, GridFlags.All, GridFlags.All);
		pat.AddTile(10);
		tilePatterns.Add(pat);
		
		pat = new TilePattern(this, SpriteLevel.Wall);
		pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
		                    GridFlags.All, GridFlags.Destructible, (GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible),
		                    GridFlags.All, GridFlags.All, GridFlags.All);
		pat.AddTile(11);
		tilePatterns.Add(pat);
		
		// Outer corners test two side slots at once: 16 is open above and right, 17 right and
		// below, 18 left and below, and 19 above and left. A wall open above and right also fits
		// the single-side rules for 9 and 11.
		pat = new TilePattern(this, SpriteLevel.Wall);
		pat.SetFlagPattern(GridFlags.All, (GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible), GridFlags.All,
		                    GridFlags.All, GridFlags.Destructible, (GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible),
		                    GridFlags.All, GridFlags.All, GridFlags.All);
		pat.AddTile(16);
		tilePatterns.Add(pat);
		
		pat = new TilePattern(this, SpriteLevel.Wall);
		pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
		                    GridFlags.All, GridFlags.Destructible, (GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible),
		                    GridFlags.All, (GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible), GridFlags.All);
		pat.AddTile(17);
		tilePatterns.Add(pat);
		
		pat = new TilePattern(this, SpriteLevel.Wall);
		pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
		                    (GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible), GridFlags.Destructible, GridFlags.All,
		                    GridFlags.All, (GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible), GridFlags.All);
		pat.AddTile(18);
		tilePatterns.Add(pat);
		
		pat = new TilePattern(this, SpriteLevel.Wall);
		pat.SetFlagPattern(GridFlags.All, (GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible), GridFlags.All,
		                    (GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible), GridFlags.Destructible, GridFlags.All,
		                    GridFlags.All, GridFlags.All, GridFlags.All);
		pat.AddTile(19);
		tilePatterns.Add(pat);
		
		// For inner corners, both side slots next to the corner are Destructible and only the
		// diagonal between them is open. Here left and below are wall and the bottom-left slot is
		// open, giving 24. Tiles 25, 26 and 27 use the top-left, top-right and bottom-right
		// diagonals the same way.
		pat = new TilePattern(this, SpriteLevel.Wall);
		pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
		                    GridFlags.Destructible, GridFlags.Destructible, GridFlags.All,
		                    (GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible), GridFlags.Destructible, GridFlags.All);
		pat.AddTile(24);
		tilePatterns.Add(pat);
		
		pat = new TilePattern(this, SpriteLevel.Wall);
		pat.SetFlagPattern((GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible), GridFlags.Destructible, GridFlags.All,
		                    GridFlags.Destructible, GridFlags.Destructible, GridFlags.All,
		                    GridFlags.All, GridFlags.All, GridFlags.All);
		pat.AddTile(25);
		tilePatterns.Add(pat);
		
		pat = new TilePattern(this, SpriteLevel.Wall);
		pat.SetFlagPattern(GridFlags.All, GridFlags.Destructible, (GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible),
		                    GridFlags.All, GridFlags.Destructible, GridFlags.Destructible,
		                    GridFlags.All, GridFlags.All, GridFlags.All);
		pat.AddTile(26);
		tilePatterns.Add(pat);
		
		pat = new TilePattern(this, SpriteLevel.Wall);
		pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
		                    GridFlags.All, GridFlags.Destructible, GridFlags.Destructible,
		                    GridFlags.All, GridFlags.Destructible, (GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible));
		pat.AddTile(27);
		tilePatterns.Add(pat);
		
		//--------------------------- passable floor
		
		pat = new TilePattern(this, SpriteLevel.Floor);
		// From here the centre is an open chasm cell (Flyable, not Destructible). These rules draw its rim
		// where it meets solid or walkable ground, and the neighbour test here is the cell below.
		pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
		                    GridFlags.All, (GridFlags.Flyable | GridFlags.NotDestructible), GridFlags.All,
		                    GridFlags.All, (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable), GridFlags.All);
		pat.AddTile(12);
		tilePatterns.Add(pat);
		
		// Tiles 13, 14 and 15 repeat the rim test of tile 12 on the slot above, on the left and on
		// the right.
		pat = new TilePattern(this, SpriteLevel.Floor);
		pat.SetFlagPattern(GridFlags.All, (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable), GridFlags.All,
		                    GridFlags.All, (GridFlags.Flyable | GridFlags.NotDestructible), GridFlags.All,
		                    GridFlags.All, GridFlags.All, GridFlags.All);
		pat.AddTile(13);
		tilePatterns.Add(pat);
		
		pat = new TilePattern(this, SpriteLevel.Floor);
		pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
		                    (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable), (GridFlags.Flyable | GridFlags.NotDestructible), GridFlags.All,
		                    GridFlags.All, GridFlags.All, GridFlags.All);
		pat.AddTile(14);
		tilePatterns.Add(pat);
		
		pat = new TilePattern(this, SpriteLevel.Floor);
		pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
		                    GridFlags.All, (GridFlags.Flyable | GridFlags.NotDestructible), (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable),
		                    GridFlags.All, GridFlags.All, GridFlags.All);
		pat.AddTile(15);
		tilePatterns.Add(pat);
		
		// Rim corners test two sides for solid or walkable ground: 20 has it above and right, 21
		// right and below, 22 left and below, and 23 above and left.
		pat = new TilePattern(this, SpriteLevel.Floor);
		pat.SetFlagPattern(GridFlags.All, (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable), GridFlags.All,
		                    GridFlags.All, (GridFlags.Flyable | GridFlags.NotDestructible), (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable),
		                    GridFlags.All, GridFlags.All, GridFlags.All);
		pat.AddTile(20);
		tilePatterns.Add(pat);
		
		pat = new TilePattern(this, SpriteLevel.Floor);
		pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
		                    GridFlags.All, (GridFlags.Flyable | GridFlags.NotDestructible), (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable),
		                    GridFlags.All, (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable), GridFlags.All);
		pat.AddTile(21);
		tilePatterns.Add(pat);
		
		pat = new TilePattern(this, SpriteLevel.Floor);
		pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
		                    (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable), (GridFlags.Flyable | GridFlags.NotDestructible), GridFlags.All,
		                    GridFlags.All, (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable), GridFlags.All);
		pat.AddTile(22);
		tilePatterns.Add(pat);
		
		pat = new TilePattern(this, SpriteLevel.Floor);
		pat.SetFlagPattern(GridFlags.All, (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable), GridFlags.All,
		                    (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable), (GridFlags.Flyable | GridFlags.NotDestructible), GridFlags.All,
		                    GridFlags.All, GridFlags.All, GridFlags.All);
		pat.AddTile(23);
		tilePatterns.Add(pat);
		
		// Inner rim corners have chasm in both side slots and solid ground only in the diagonal
		// between them. For 28 the left and below slots are chasm and the bottom-left slot is
		// solid. Tiles 29, 30 and 31 do the same at top-left, top-right and bottom-right.
		pat = new TilePattern(this, SpriteLevel.Floor);
		pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
		                    (GridFlags.Flyable | GridFlags.NotDestructible), (GridFlags.Flyable | GridFlags.NotDestructible), GridFlags.All,
		                    (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable), (GridFlags.Flyable | GridFlags.NotDestructible), GridFlags.All);
		pat.AddTile(28);
		tilePatterns.Add(pat);
		
		pat = new TilePattern(this, SpriteLevel.Floor);
		pat.SetFlagPattern((GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable), (GridFlags.Flyable | GridFlags.NotDestructible), GridFlags.All,
		                    (GridFlags.Flyable | GridFlags.NotDestructible), (GridFlags.Flyable | GridFlags.NotDestructible), GridFlags.All,
		                    GridFlags.All, GridFlags.All, GridFlags.All);
		pat.AddTile(29);
		tilePatterns.Add(pat);
		
		pat = new TilePattern(this, SpriteLevel.Floor);
		pat.SetFlagPattern(GridFlags.All, (GridFlags.Flyable | GridFlags.NotDestructible), (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable),
		                    GridFlags.All, (GridFlags.Flyable | GridFlags.NotDestructible), (GridFlags.Flyable | GridFlags.NotDestructible),
		                    GridFlags.All, GridFlags.All, GridFlags.All);
		pat.AddTile(30);
		tilePatterns.Add(pat);
		
		pat = new TilePattern(this, SpriteLevel.Floor);
		pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
		                    GridFlags.All, (GridFlags.Flyable | GridFlags.NotDestructible), (GridFlags.Flyable | GridFlags.NotDestructible),
		                    GridFlags.All, (GridFlags.Flyable | GridFlags.NotDestructible), (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable));
		pat.AddTile(31);
		tilePatterns.Add(pat);
		
		// This effect floor has a centre mask of Passable, Flyable and Effect, and four tile
		// choices: 35, 36, 43 and 44.
		pat = new TilePattern(this, SpriteLevel.Floor);
		pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
		                    GridFlags.All, (GridFlags.Passable | GridFlags.Flyable | GridFlags.Effect), GridFlags.All,
		                    GridFlags.All, GridFlags.All, GridFlags.All);
		pat.AddTile(35);
		pat.AddTile(36);
		pat.AddTile(43);
		pat.AddTile(44);
		tilePatterns.Add(pat);
		
		// This rule draws on the Effects level rather than Floor. An open centre with a wall in
		// the slot above takes tile 49, so the overlay goes on the cell just below a wall.
		pat = new TilePattern(this, SpriteLevel.Effects);
		pat.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All,
		                    GridFlags.All, (GridFlags.Passable | GridFlags.Flyable), GridFlags.All,
		                    GridFlags.All, GridFlags.All, GridFlags.All);
		pat.AddTile(49);
		tilePatterns.Add(pat);
		
		//------------------------------- wall sides - break
		
		pat = new TilePattern(this, SpriteLevel.Wall);
		// Tile 51 is the one rule whose eight neighbour slots all carry the four-flag mask of
		// Destructible, Passable, Flyable and NotDestructible instead of All. Only the centre is
		// narrowed, to Destructible.
		pat.SetFlagPattern((GridFlags.Destructible | GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible), (GridFlags.Destructible | GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible), (GridFlags.Destructible | GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible),
		                    (GridFlags.Destructible | GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible), GridFlags.Destructible, (GridFlags.Destructible | GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible),
		                    (GridFlags.Destructible | GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible), (GridFlags.Destructible | GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible), (GridFlags.Destructible | GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible));
		pat.AddTile(51);
		tilePatterns.Add(pat);
		
		pat = new TilePattern(this, SpriteLevel.Wall);
		// These four rules use Flyable alone in one side slot, which is narrower than the
		// Passable|Flyable|NotDestructible mask used by the wall edges above. They pick out walls that
		// border chasm: 52 below, 53 above, 54 left, 55 right.
		pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
		                    GridFlags.All, GridFlags.Destructible, GridFlags.All,
		                    GridFlags.All, GridFlags.Flyable, GridFlags.All);
		// A wall with plain chasm below fits both this rule and the tile-8 rule, because Flyable
		// is also part of the tile-8 mask.
		pat.AddTile(52);
		tilePatterns.Add(pat);
		
		pat = new TilePattern(this, SpriteLevel.Wall);
		pat.SetFlagPattern(GridFlags.All, GridFlags.Flyable, GridFlags.All,
		                    GridFlags.All, GridFlags.Destructible, GridFlags.All,
		                    GridFlags.All, GridFlags.All, GridFlags.All);
		pat.AddTile(53);
		tilePatterns.Add(pat);
		
		pat = new TilePattern(this, SpriteLevel.Wall);
		pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
		                    GridFlags.Flyable, GridFlags.Destructible, GridFlags.All,
		                    GridFlags.All, GridFlags.All, GridFlags.All);
		pat.AddTile(54);
		tilePatterns.Add(pat);
		
		pat = new TilePattern(this, SpriteLevel.Wall);
		pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
		                    GridFlags.All, GridFlags.Destructible, GridFlags.Flyable,
		                    GridFlags.All, GridFlags.All, GridFlags.All);
		pat.AddTile(55);
		tilePatterns.Add(pat);
		
		
		//============================= Optional Tile Patterns etc
		
		pat = new TilePattern(this, SpriteLevel.Floor, 30f, 60f);
		// Optional rules differ from the core ones in three ways: the constructor gets two extra
		// numbers, SetEffectFlag is set to true, and the pattern goes into optionalTilePatterns.
		// This one has a centre mask of Flyable and Effect and six tile choices.
		pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
		                    GridFlags.All, (GridFlags.Flyable | GridFlags.Effect), GridFlags.All,
		                    GridFlags.All, GridFlags.All, GridFlags.All);
		pat.AddTile(47);
		pat.AddTile(39);
		pat.AddTile(37);
		pat.AddTile(38);
		pat.AddTile(45);
		pat.AddTile(46);
		pat.SetEffectFlag = true;
		optionalTilePatterns.Add(pat);
		
		pat = new TilePattern(this, SpriteLevel.Floor, 50f, 70f);
		// This uses the same optional setup for a Passable and Effect centre, with four tiles and
		// its own pair of numbers, 50 and 70.
		pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
		                    GridFlags.All, (GridFlags.Passable | GridFlags.Effect), GridFlags.All,
		                    GridFlags.All, GridFlags.All, GridFlags.All);
		pat.AddTile(41);
		pat.AddTile(42);
		pat.AddTile(34);
		pat.AddTile(33);
		pat.SetEffectFlag = true;
		optionalTilePatterns.Add(pat);
		
		pat = new TilePattern(this, SpriteLevel.Wall, 55f, 75f);
		// The optional wall rule asks only for a Destructible centre, the same test as the base
		// wall fill. It carries four tiles and the numbers 55 and 75.
		pat.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
		                    GridFlags.All, GridFlags.Destructible, GridFlags.All,
		                    GridFlags.All, GridFlags.All, GridFlags.All);
		pat.AddTile(57);
		pat.AddTile(58);
		pat.AddTile(59);
		pat.AddTile(50);
		pat.SetEffectFlag = true;
		optionalTilePatterns.Add(pat);
		
		//---------------------------------
		
		customTileGraphics.Add(CustomTileGraphic.AltarPlinth, 56);
		customTileGraphics.Add(CustomTileGraphic.SignPost, 48);
		customTileGraphics.Add(CustomTileGraphic.StairsDown, 40);
		customTileGraphics.Add(CustomTileGraphic.StairsUp, 32);
	}
}
