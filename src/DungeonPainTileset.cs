/*
 * Builds the pain dungeon tileset by passing a texture path and two 8s to Tileset and then filling
 * tilePatterns, optionalTilePatterns and customTileGraphics in its constructor. The regular
 * patterns and custom graphics use the same levels, flags and sprite indices as the damp tileset,
 * entry for entry. Only the optional patterns differ. There are six of them, each with a positive
 * constructor pair and SetEffectFlag set. Two of them are on SpriteLevel.Wall, and two need a
 * Destructible neighbour.
 */
using UnityEngine;

/// <summary>
/// Only a constructor is declared, and the inherited collections it fills hold the tileset's entire
/// state.
/// </summary>
public class DungeonPainTileset : Tileset
{
	/// <summary>
	/// The texture path is specific to this tileset, and every sprite number registered below lies
	/// between 0 and 58.
	/// </summary>
	public DungeonPainTileset () : base("textures/Tilesets/dungeonPainTileset", 8, 8)
	{
		//basic floor tiles
		TilePattern floorSprite1 = new TilePattern (this, SpriteLevel.Floor, -1, -1);
		// The fifth SetFlagPattern argument is the cell's own condition and the other eight are
		// neighbour slots. This basic floor asks only for a Passable cell.
		floorSprite1.SetFlagPattern (GridFlags.All, GridFlags.All,
		                             GridFlags.All, GridFlags.All, GridFlags.Passable,
		                             GridFlags.All, GridFlags.All, GridFlags.All,
		                             GridFlags.All);
		// Sprites 0 to 3 all belong to this single pattern, giving four floor images for the same
		// match.
		floorSprite1.AddTile (0);
		floorSprite1.AddTile (1);
		floorSprite1.AddTile (2);
		floorSprite1.AddTile (3);
		// Regular patterns are appended to tilePatterns in the order written, and they match the
		// damp tileset's list one for one.
		tilePatterns.Add (floorSprite1);
		
		//destructable tiles
		TilePattern wallSprite1 = new TilePattern (this, SpriteLevel.Wall, -1, -1);
		// This is the Wall-level twin of the basic floor: any Destructible cell, with no neighbour
		// requirement, drawn with sprite 4.
		wallSprite1.SetFlagPattern (GridFlags.All, GridFlags.All,
		                            GridFlags.All, GridFlags.All, GridFlags.Destructible,
		                            GridFlags.All, GridFlags.All, GridFlags.All,
		                            GridFlags.All);
		wallSprite1.AddTile (4);
		tilePatterns.Add (wallSprite1);
		
		//flyable tiles
		TilePattern floorSprite2 = new TilePattern (this, SpriteLevel.Floor, -1, -1);
		// Flyable cells with no neighbour condition use sprites 20 and 28. The diagonal edge
		// patterns below ask for the same cell flag plus conditions on their neighbours.
		floorSprite2.SetFlagPattern (GridFlags.All, GridFlags.All,
		                             GridFlags.All, GridFlags.All, GridFlags.Flyable,
		                             GridFlags.All, GridFlags.All, GridFlags.All,
		                             GridFlags.All);
		floorSprite2.AddTile (20);
		floorSprite2.AddTile (28);
		tilePatterns.Add (floorSprite2);
		
		//edge tiles
		//destructible with wall above
		TilePattern wallSprite2 = new TilePattern (this, SpriteLevel.Wall, -1, -1);
		// Passable | Flyable | NotDestructible marks an open neighbour in the edge patterns. The
		// single-edge set puts it in the eighth slot here and then in the second, fourth and sixth
		// slots, taking sprites 8, 9, 10 and 11.
		wallSprite2.SetFlagPattern (GridFlags.All, GridFlags.All,
		                            GridFlags.All, GridFlags.All, GridFlags.Destructible,
		                            GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible,
		                            GridFlags.All);
		wallSprite2.AddTile (8);
		tilePatterns.Add (wallSprite2);
		
		//destructible with wall left
		TilePattern wallSprite3 = new TilePattern (this, SpriteLevel.Wall, -1, -1);
		wallSprite3.SetFlagPattern (GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All,
		                            GridFlags.All, GridFlags.Destructible, GridFlags.All,
		                            GridFlags.All, GridFlags.All, GridFlags.All);
		wallSprite3.AddTile (9);
		tilePatterns.Add (wallSprite3);
		
		//destructible with wall right
		TilePattern wallSprite4 = new TilePattern (this, SpriteLevel.Wall, -1, -1);
		wallSprite4.SetFlagPattern (GridFlags.All, GridFlags.All, GridFlags.All,
		                            GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible, GridFlags.All,
		                            GridFlags.All, GridFlags.All, GridFlags.All);
		wallSprite4.AddTile (10);
		tilePatterns.Add (wallSprite4);
		
		//destructible with wall below
		TilePattern wallSprite5 = new TilePattern (this, SpriteLevel.Wall, -1, -1);
		wallSprite5.SetFlagPattern (GridFlags.All, GridFlags.All, GridFlags.All,
		                            GridFlags.All, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible,
		                            GridFlags.All, GridFlags.All, GridFlags.All);
		wallSprite5.AddTile (11);
		tilePatterns.Add (wallSprite5);
		
		//destructble with walls above and left
		TilePattern wallSprite6 = new TilePattern (this, SpriteLevel.Wall, -1, -1);
		// Each two-edge pattern opens two of those four slots. The pairs are the second and sixth
		// here, then the sixth and eighth, the fourth and eighth, and the second and fourth,
		// giving sprites 16 to 19. For example, a Destructible cell with open neighbours in the
		// second and sixth slots fits this pattern.
		wallSprite6.SetFlagPattern (GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All,
		                            GridFlags.All, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible,
		                            GridFlags.All, GridFlags.All, GridFlags.All);
		wallSprite6.AddTile (16);
		tilePatterns.Add (wallSprite6);
		
		//destructble with walls above and right
		TilePattern wallSprite7 = new TilePattern (this, SpriteLevel.Wall, -1, -1);
		wallSprite7.SetFlagPattern (GridFlags.All, GridFlags.All, GridFlags.All,
		                            GridFlags.All, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible,
		                            GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All);
		wallSprite7.AddTile (17);
		tilePatterns.Add (wallSprite7);
		
		//destructble with walls left and right
		TilePattern wallSprite8 = new TilePattern (this, SpriteLevel.Wall, -1, -1);
		wallSprite8.SetFlagPattern (GridFlags.All, GridFlags.All, GridFlags.All,
		                            GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible, GridFlags.All,
		                            GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All);
		wallSprite8.AddTile (18);
		tilePatterns.Add (wallSprite8);
		
		//destructble with walls left and below
		TilePattern wallSprite9 = new TilePattern (this, SpriteLevel.Wall, -1, -1);
		wallSprite9.SetFlagPattern (GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.All,
		                            GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible, GridFlags.All,
		                            GridFlags.All, GridFlags.All, GridFlags.All);
		wallSprite9.AddTile (19);
		tilePatterns.Add (wallSprite9);
		
		//destructble with walls above, left and below
		TilePattern wallSprite10 = new TilePattern (this, SpriteLevel.Wall, -1, -1);
		// Some neighbours are fixed to Destructible and one diagonal to an open cell, unlike the two-sided
		// patterns. Go by the flags rather than the comment when reusing this pattern.
		wallSprite10.SetFlagPattern (GridFlags.All, GridFlags.All, GridFlags.All,
		                             GridFlags.Destructible, GridFlags.Destructible, GridFlags.All,
		                             GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible, GridFlags.All);
		// Read the nine arguments as three rows of three. The open slot here is then the seventh,
		// a corner, and the Destructible fourth and eighth slots are the two beside it. Sprite 24
		// starts the run 24 to 27.
		wallSprite10.AddTile (24);
		tilePatterns.Add (wallSprite10);
		
		//destructible with walls above, left and right
		TilePattern wallSprite11 = new TilePattern (this, SpriteLevel.Wall, -1, -1);
		// The corner moves to the first slot, and the second and fourth slots beside it must be
		// Destructible. Sprite 25.
		wallSprite11.SetFlagPattern (GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible, GridFlags.Destructible, GridFlags.All,
		                             GridFlags.Destructible, GridFlags.Destructible, GridFlags.All,
		                             GridFlags.All, GridFlags.All, GridFlags.All);
		wallSprite11.AddTile (25);
		tilePatterns.Add (wallSprite11);
		
		//destructable with walls above, right and below
		TilePattern wallSprite12 = new TilePattern (this, SpriteLevel.Wall, -1, -1);
		// Corner in the third slot, with the second and sixth slots Destructible, drawn with
		// sprite 26.
		wallSprite12.SetFlagPattern (GridFlags.All, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible,
		                             GridFlags.All, GridFlags.Destructible, GridFlags.Destructible,
		                             GridFlags.All, GridFlags.All, GridFlags.All);
		wallSprite12.AddTile (26);
		tilePatterns.Add (wallSprite12);
		
		//destructible with walls left, right and below
		TilePattern wallSprite13 = new TilePattern (this, SpriteLevel.Wall, -1, -1);
		// Corner in the ninth slot, with the sixth and eighth slots Destructible. Sprite 27 ends
		// the three-sided set.
		wallSprite13.SetFlagPattern (GridFlags.All, GridFlags.All, GridFlags.All,
		                             GridFlags.All, GridFlags.Destructible, GridFlags.Destructible,
		                             GridFlags.All, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable | GridFlags.NotDestructible);
		wallSprite13.AddTile (27);
		tilePatterns.Add (wallSprite13);
		
		//effect pattern west of destructible
		TilePattern effectSprite1 = new TilePattern (this, SpriteLevel.Effects, -1, -1);
		// This is the only Effects-level pattern. It needs a Passable or Flyable cell with a
		// Destructible neighbour in the second slot.
		effectSprite1.SetFlagPattern (GridFlags.All, GridFlags.Destructible,
		                              GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.Flyable,
		                              GridFlags.All, GridFlags.All, GridFlags.All,
		                              GridFlags.All);
		// Its cell condition is Passable | Flyable without the Exact flag that the coffin floor
		// further down adds. Sprite 12 is its only image.
		effectSprite1.AddTile (12);
		tilePatterns.Add (effectSprite1);
		
		//edge tiles for diagonal walls
		//top right offset
		TilePattern floorSprite3 = new TilePattern (this, SpriteLevel.Floor, -1, -1);
		// Diagonal edges need a Flyable cell and one solid neighbour, written Destructible |
		// Passable | NotFlyable. The single-offset set puts that neighbour in the eighth slot here
		// and then in the second, fourth and sixth slots, using sprites 36 to 39.
		floorSprite3.SetFlagPattern (GridFlags.All, GridFlags.All,
		                             GridFlags.All, GridFlags.All, GridFlags.Flyable,
		                             GridFlags.All, GridFlags.All, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable,
		                             GridFlags.All);
		floorSprite3.AddTile (36);
		tilePatterns.Add (floorSprite3);
		
		//top left offset
		TilePattern floorSprite4 = new TilePattern (this, SpriteLevel.Floor, -1, -1);
		floorSprite4.SetFlagPattern (GridFlags.All, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable,
		                             GridFlags.All, GridFlags.All, GridFlags.Flyable,
		                             GridFlags.All, GridFlags.All, GridFlags.All,
		                             GridFlags.All);
		floorSprite4.AddTile (37);
		tilePatterns.Add (floorSprite4);
		
		//bottom right offset
		TilePattern floorSprite5 = new TilePattern (this, SpriteLevel.Floor, -1, -1);
		floorSprite5.SetFlagPattern (GridFlags.All, GridFlags.All,
		                             GridFlags.All, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.Flyable,
		                             GridFlags.All, GridFlags.All, GridFlags.All,
		                             GridFlags.All);
		floorSprite5.AddTile (38);
		tilePatterns.Add (floorSprite5);
		
		//bottom left offset
		TilePattern floorSprite6 = new TilePattern (this, SpriteLevel.Floor, -1, -1);
		floorSprite6.SetFlagPattern (GridFlags.All, GridFlags.All,
		                             GridFlags.All, GridFlags.All, GridFlags.Flyable,
		                             GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.All, GridFlags.All,
		                             GridFlags.All);
		floorSprite6.AddTile (39);
		tilePatterns.Add (floorSprite6);
		
		//both top offsets
		TilePattern floorSprite7 = new TilePattern (this, SpriteLevel.Floor, -1, -1);
		// The two-offset patterns reuse the slot pairs of the two-edge walls, in the same order:
		// second and sixth, sixth and eighth, fourth and eighth, and second and fourth. Their
		// sprites run from 44 to 47.
		floorSprite7.SetFlagPattern (GridFlags.All, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable,
		                             GridFlags.All, GridFlags.All, GridFlags.Flyable,
		                             GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.All, GridFlags.All,
		                             GridFlags.All);
		floorSprite7.AddTile (44);
		tilePatterns.Add (floorSprite7);
		
		//both right offsets
		TilePattern floorSprite8 = new TilePattern (this, SpriteLevel.Floor, -1, -1);
		floorSprite8.SetFlagPattern (GridFlags.All, GridFlags.All,
		                             GridFlags.All, GridFlags.All, GridFlags.Flyable,
		                             GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.All, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable,
		                             GridFlags.All);
		floorSprite8.AddTile (45);
		tilePatterns.Add (floorSprite8);
		
		//both left offsets
		TilePattern floorSprite9 = new TilePattern (this, SpriteLevel.Floor, -1, -1);
		floorSprite9.SetFlagPattern (GridFlags.All, GridFlags.All, GridFlags.All,
		                             GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.Flyable, GridFlags.All,
		                             GridFlags.All, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.All);
		floorSprite9.AddTile (46);
		tilePatterns.Add (floorSprite9);
		
		//both bottom offsets
		TilePattern floorSprite10 = new TilePattern (this, SpriteLevel.Floor, -1, -1);
		floorSprite10.SetFlagPattern (GridFlags.All, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.All,
		                              GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.Flyable, GridFlags.All,
		                              GridFlags.All, GridFlags.All, GridFlags.All);
		floorSprite10.AddTile (47);
		tilePatterns.Add (floorSprite10);
		
		//all offsets above and left
		TilePattern floorSprite11 = new TilePattern (this, SpriteLevel.Floor, -1, -1);
		// The last four floor edges need a solid corner slot (seventh, first, third, ninth in
		// turn) with the two slots beside it Flyable, the same corners as the three-sided walls.
		// They use sprites 52 to 55. A Flyable cell with a solid seventh slot and Flyable fourth
		// and eighth slots fits this one.
		floorSprite11.SetFlagPattern (GridFlags.All, GridFlags.All, GridFlags.All,
		                              GridFlags.Flyable, GridFlags.Flyable, GridFlags.All,
		                              GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.Flyable, GridFlags.All);
		floorSprite11.AddTile (52);
		tilePatterns.Add (floorSprite11);
		
		//all offsets below and left
		TilePattern floorSprite12 = new TilePattern (this, SpriteLevel.Floor, -1, -1);
		floorSprite12.SetFlagPattern (GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable, GridFlags.Flyable,
		                              GridFlags.All, GridFlags.Flyable, GridFlags.Flyable,
		                              GridFlags.All, GridFlags.All, GridFlags.All,
		                              GridFlags.All);
		floorSprite12.AddTile (53);
		tilePatterns.Add (floorSprite12);
		
		//all offsets above and right
		TilePattern floorSprite13 = new TilePattern (this, SpriteLevel.Floor, -1, -1);
		floorSprite13.SetFlagPattern (GridFlags.All, GridFlags.Flyable, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable,
		                              GridFlags.All, GridFlags.Flyable, GridFlags.Flyable,
		                              GridFlags.All, GridFlags.All, GridFlags.All);
		floorSprite13.AddTile (54);
		tilePatterns.Add (floorSprite13);
		
		//all offsets below and right
		TilePattern floorSprite14 = new TilePattern (this, SpriteLevel.Floor, -1, -1);
		floorSprite14.SetFlagPattern (GridFlags.All, GridFlags.All, GridFlags.All,
		                              GridFlags.All, GridFlags.Flyable, GridFlags.Flyable,
		                              GridFlags.All, GridFlags.Flyable, GridFlags.Destructible | GridFlags.Passable | GridFlags.NotFlyable);
		floorSprite14.AddTile (55);
		tilePatterns.Add (floorSprite14);
		
		//basic floor tiles with coffin
		TilePattern floorSprite15 = new TilePattern (this, SpriteLevel.Floor, -1, -1);
		// This coffin floor has no neighbour conditions and sprites 29 to 31 as its variants. It
		// is the last entry in tilePatterns.
		floorSprite15.SetFlagPattern (GridFlags.All, GridFlags.All,
		                              GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.Flyable | GridFlags.Exact,
		                              GridFlags.All, GridFlags.All, GridFlags.All,
		                              GridFlags.All);
		floorSprite15.AddTile (29);
		floorSprite15.AddTile (30);
		floorSprite15.AddTile (31);
		tilePatterns.Add (floorSprite15);
		
		//InvisOptional1: West and East passable, Energy path
		TilePattern InvisOptional1Sprite = new TilePattern (this, SpriteLevel.Floor, 65, 80);
		// Passable | NotFlyable asks for a Passable cell that is not Flyable. InvisOptional2 uses
		// exactly the same nine conditions, so only its pair and sprites differ.
		InvisOptional1Sprite.SetFlagPattern (GridFlags.All, GridFlags.All,
		                                     GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.NotFlyable,
		                                     GridFlags.All, GridFlags.All, GridFlags.All,
		                                     GridFlags.All);
		InvisOptional1Sprite.AddTile (5);
		InvisOptional1Sprite.AddTile (6);
		InvisOptional1Sprite.AddTile (7);
		// Each of the six optional patterns in this file sets SetEffectFlag, and none of the
		// regular ones does.
		InvisOptional1Sprite.SetEffectFlag = true;
		optionalTilePatterns.Add (InvisOptional1Sprite);
		
		//InvisOptional2: North and South passable, Energy path
		TilePattern InvisOptional2Sprite = new TilePattern (this, SpriteLevel.Floor, 60, 75);
		InvisOptional2Sprite.SetFlagPattern (GridFlags.All, GridFlags.All,
		                                     GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.NotFlyable,
		                                     GridFlags.All, GridFlags.All, GridFlags.All,
		                                     GridFlags.All);
		InvisOptional2Sprite.AddTile (13);
		InvisOptional2Sprite.AddTile (14);
		InvisOptional2Sprite.AddTile (15);
		InvisOptional2Sprite.SetEffectFlag = true;
		optionalTilePatterns.Add (InvisOptional2Sprite);

		//InvisOptional3: Floor with coffin effect under
		TilePattern InvisOptional3Sprite = new TilePattern (this, SpriteLevel.Floor, 30, 40);
		// Unlike the other tileset's InvisOptional3, this one needs a Destructible neighbour in
		// the second slot as well as a Passable cell.
		InvisOptional3Sprite.SetFlagPattern (GridFlags.All, GridFlags.Destructible,
		                                     GridFlags.All, GridFlags.All,
		                                     GridFlags.Passable, GridFlags.All, 
		                                     GridFlags.All, GridFlags.All,
		                                     GridFlags.All);
		// Sprites 43, 42 and 41 are added in descending order. The damp tileset puts 40 to 43 and
		// 48 to 51 on one pattern, whereas here 40 to 43 and 48 to 50 are spread over
		// InvisOptional3, 4 and 5. InvisOptional3 to InvisOptional6 all pass the same constructor
		// pair, 30, 40.
		InvisOptional3Sprite.AddTile (43);
		InvisOptional3Sprite.AddTile (42);
		InvisOptional3Sprite.AddTile (41);
		InvisOptional3Sprite.SetEffectFlag = true;
		optionalTilePatterns.Add (InvisOptional3Sprite);

		//InvisOptional4:Wall with coffin effect above
		TilePattern InvisOptional4Sprite = new TilePattern (this, SpriteLevel.Wall, 30, 40);
		// This is a Wall-level optional pattern: a Destructible cell with a Passable or Flyable
		// neighbour in the sixth slot.
		InvisOptional4Sprite.SetFlagPattern (GridFlags.All, GridFlags.All,
		                                     GridFlags.All, GridFlags.All,
		                                     GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable,
		                                     GridFlags.All, GridFlags.All,
		                                     GridFlags.All);
		// Sprites 40 and 48 are on a Floor pattern in the damp tileset but on this Wall pattern
		// here.
		InvisOptional4Sprite.AddTile (40);
		InvisOptional4Sprite.AddTile (48);
		InvisOptional4Sprite.SetEffectFlag = true;
		optionalTilePatterns.Add (InvisOptional4Sprite);

		//InvisOptional5:Floor with coffin effect left
		TilePattern InvisOptional5Sprite = new TilePattern (this, SpriteLevel.Floor, 30, 40);
		// This Floor pattern needs a Passable cell with a Destructible neighbour in the fourth
		// slot. It has the same shape as InvisOptional3, with the neighbour condition moved from
		// the second slot.
		InvisOptional5Sprite.SetFlagPattern (GridFlags.All, GridFlags.All,
		                                     GridFlags.All, GridFlags.Destructible,
		                                     GridFlags.Passable, GridFlags.All, 
		                                     GridFlags.All, GridFlags.All,
		                                     GridFlags.All);
		InvisOptional5Sprite.AddTile (50);
		InvisOptional5Sprite.AddTile (49);
		InvisOptional5Sprite.AddTile (49);
		InvisOptional5Sprite.SetEffectFlag = true;
		optionalTilePatterns.Add (InvisOptional5Sprite);

		//InvisOptional6:Wall with coffin effect below
		TilePattern InvisOptional6Sprite = new TilePattern (this, SpriteLevel.Wall, 30, 40);
		// This is a Wall-level pattern that needs a Passable neighbour in the fourth slot. Its sprites
		// 57 and 58 are the highest indices either tileset uses.
		InvisOptional6Sprite.SetFlagPattern (GridFlags.All, GridFlags.All,
		                                     GridFlags.All, GridFlags.Passable,
		                                     GridFlags.Destructible, GridFlags.All,
		                                     GridFlags.All, GridFlags.All,
		                                     GridFlags.All);
		InvisOptional6Sprite.AddTile (57);
		InvisOptional6Sprite.AddTile (58);
		InvisOptional6Sprite.SetEffectFlag = true;
		// InvisOptional3 to InvisOptional6 form two pairs by neighbour condition. The two Floor
		// patterns need a Destructible second or fourth slot, and the two Wall patterns need a
		// Passable-based sixth or fourth slot.
		optionalTilePatterns.Add (InvisOptional6Sprite);

		//Custom tiles
		customTileGraphics.Add (CustomTileGraphic.StairsUp, 32);
		customTileGraphics.Add (CustomTileGraphic.StairsDown, 33);
		customTileGraphics.Add (CustomTileGraphic.SignPost, 34);
		customTileGraphics.Add (CustomTileGraphic.AltarPlinth, 35);
	}
}
