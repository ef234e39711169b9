/*
 * Defines the square top-down dungeon tileset: one floor pattern with five tile variants, sixteen
 * required wall patterns and one optional wall pattern. Each required wall pattern is a 3×3 flag
 * layout with a Destructible centre and corners set to GridFlags.All. The four edge entries are
 * each Passable or Destructible, which gives sixteen combinations, and each combination has
 * exactly one tile. Every sheet index used lies between 0 and 31, and no index is shared between
 * patterns.
 */
using UnityEngine;

public class TilesetDungeonTopDown : Tileset
{
	public TilesetDungeonTopDown()
		: base("textures/Tilesets/squareDungeon", 8, 4)
	{
        TilePattern wallPattern;

		// The floor pattern passes -1, -1, as the required wall patterns do; only the optional
		// pattern below uses other values.
		TilePattern floorPattern = new TilePattern( this, SpriteLevel.Floor, -1, -1 );
		
		// The floor pattern sets a single flag entry, Passable at position 4, rather than a full
		// nine-entry layout.
		floorPattern.SetFlag(4, GridFlags.Passable);

		// Adding several tiles to one pattern registers them all for the same flag layout.
		floorPattern.AddTile(4);
		floorPattern.AddTile(12);
		floorPattern.AddTile(20);
        floorPattern.AddTile(21);
        floorPattern.AddTile(29);

		// Required patterns collect in tilePatterns in the order they are added.
		tilePatterns.Add(floorPattern);
		
		wallPattern = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
		// Layouts are written as three rows of three. Read the edges as top, left, right, bottom.
		// Index divided by 8 gives the top/bottom pair: 0 both Passable, 1 top Destructible only,
		// 2 both Destructible, 3 bottom Destructible only. Index mod 8 gives the left/right pair:
		// 0 right only Destructible, 1 both, 2 left only, 3 neither. This layout has top, left and
		// bottom Passable and right Destructible, which gives tile 0.
		wallPattern.SetFlagPattern( 	GridFlags.All, 			GridFlags.Passable,	GridFlags.All,
										GridFlags.Passable, 	GridFlags.Destructible, GridFlags.Destructible,
										GridFlags.All, 			GridFlags.Passable,	GridFlags.All
									);
		
		wallPattern.AddTile(0);
		
		tilePatterns.Add(wallPattern);
		
		wallPattern = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
		wallPattern.SetFlagPattern( 	GridFlags.All, 			GridFlags.Passable,	GridFlags.All,
										GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible,
										GridFlags.All, 			GridFlags.Passable,	GridFlags.All
									  );
		
		wallPattern.AddTile(1);
		
		tilePatterns.Add(wallPattern);
		
		wallPattern = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
		wallPattern.SetFlagPattern( 	GridFlags.All,	 		GridFlags.Passable,		GridFlags.All,
										GridFlags.Destructible, GridFlags.Destructible, GridFlags.Passable,
										GridFlags.All, 			GridFlags.Passable,		GridFlags.All
									  );
		
		wallPattern.AddTile(2);
		
		tilePatterns.Add(wallPattern);
		
		wallPattern = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
		// Tile 3 has all four edges Passable.
		wallPattern.SetFlagPattern( 	GridFlags.All, 			GridFlags.Passable,	GridFlags.All,
										GridFlags.Passable,		GridFlags.Destructible, GridFlags.Passable,
										GridFlags.All, 			GridFlags.Passable,	GridFlags.All
									  );
	    
		wallPattern.AddTile(3);
	    
		tilePatterns.Add(wallPattern);
		
		wallPattern = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
		// Row 1, tiles 8 to 11, repeats the left/right sequence with the top edge Destructible.
		wallPattern.SetFlagPattern( 	GridFlags.All, 			GridFlags.Destructible,	GridFlags.All,
										GridFlags.Passable,		GridFlags.Destructible, GridFlags.Destructible,
										GridFlags.All, 			GridFlags.Passable,		GridFlags.All
									  );
		
		wallPattern.AddTile(8);
		
		tilePatterns.Add(wallPattern);
		
		wallPattern = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
		wallPattern.SetFlagPattern( 	GridFlags.All, 			GridFlags.Destructible,	GridFlags.All,
										GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible,
										GridFlags.All, 			GridFlags.Passable,		GridFlags.All
									  );
		
		wallPattern.AddTile(9);
		
		tilePatterns.Add(wallPattern);
		
		wallPattern = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
		wallPattern.SetFlagPattern( 	GridFlags.All,			 GridFlags.Destructible,	GridFlags.All,
										GridFlags.Destructible, GridFlags.Destructible, GridFlags.Passable,
										GridFlags.All, 			GridFlags.Passable,		GridFlags.All
									  );
		
		wallPattern.AddTile(10);
		
		tilePatterns.Add(wallPattern);
		
		wallPattern = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
		wallPattern.SetFlagPattern( 	GridFlags.All, 			GridFlags.Destructible,	GridFlags.All,
										GridFlags.Passable, 	GridFlags.Destructible, GridFlags.Passable,
										GridFlags.All, 			GridFlags.Passable,		GridFlags.All
									  );
		
		wallPattern.AddTile(11);
		
		 tilePatterns.Add(wallPattern);
		
		wallPattern = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
		// Row 2, tiles 16 to 19, has both top and bottom Destructible; tile 17 is the case where
		// every edge is Destructible.
		wallPattern.SetFlagPattern( 	GridFlags.All, 			GridFlags.Destructible,		GridFlags.All,
										GridFlags.Passable,		GridFlags.Destructible, GridFlags.Destructible,
										GridFlags.All, 			GridFlags.Destructible,		GridFlags.All
									  );
		
		wallPattern.AddTile(16);
		
		tilePatterns.Add(wallPattern);
		
		wallPattern = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
		wallPattern.SetFlagPattern( 	GridFlags.All, 			GridFlags.Destructible,		GridFlags.All,
										GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible,
										GridFlags.All, 			GridFlags.Destructible,		GridFlags.All
									  );
		
		wallPattern.AddTile(17);
		
		tilePatterns.Add(wallPattern);
		
		wallPattern = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
		wallPattern.SetFlagPattern( 	GridFlags.All, 			GridFlags.Destructible,		GridFlags.All,
										GridFlags.Destructible, GridFlags.Destructible, GridFlags.Passable,
										GridFlags.All, 			GridFlags.Destructible,		GridFlags.All
									  );
		
		wallPattern.AddTile(18);

		tilePatterns.Add(wallPattern);
		
		wallPattern = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
		wallPattern.SetFlagPattern( 	GridFlags.All, 			GridFlags.Destructible,		GridFlags.All,
										GridFlags.Passable,		GridFlags.Destructible, GridFlags.Passable,
										GridFlags.All, 			GridFlags.Destructible,		GridFlags.All
									  );
		
		wallPattern.AddTile(19);
		
		tilePatterns.Add(wallPattern);
		
		wallPattern = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
		// Row 3, tiles 24 to 27, has the top Passable and the bottom Destructible.
		wallPattern.SetFlagPattern( 	GridFlags.All, 			GridFlags.Passable,		GridFlags.All,
										GridFlags.Passable,		GridFlags.Destructible, GridFlags.Destructible,
										GridFlags.All, 			GridFlags.Destructible,		GridFlags.All
									  );
		
		wallPattern.AddTile(24);
		
		tilePatterns.Add(wallPattern);
		
		wallPattern = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
		wallPattern.SetFlagPattern( 	GridFlags.All, 			GridFlags.Passable,		GridFlags.All,
										GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible,
										GridFlags.All, 			GridFlags.Destructible,		GridFlags.All
									  );
		
		wallPattern.AddTile(25);
		
		tilePatterns.Add(wallPattern);
		
		wallPattern = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
		wallPattern.SetFlagPattern( 	GridFlags.All, 			GridFlags.Passable,		GridFlags.All,
										GridFlags.Destructible, GridFlags.Destructible, GridFlags.Passable,
										GridFlags.All, 			GridFlags.Destructible,		GridFlags.All
									  );
		
		wallPattern.AddTile(26);
		
		tilePatterns.Add(wallPattern);
		
		wallPattern = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
		wallPattern.SetFlagPattern( 	GridFlags.All, 			GridFlags.Passable,		GridFlags.All,
										GridFlags.Passable,		GridFlags.Destructible, GridFlags.Passable,
										GridFlags.All, 			GridFlags.Destructible,		GridFlags.All
									  );
		
		wallPattern.AddTile(27);
		
		tilePatterns.Add(wallPattern);
		
		// Only the centre entry is Destructible; every other entry is GridFlags.All, which matches
		// the corners of the required patterns. This is the only pattern built with arguments
		// other than -1, -1. It has eight tile choices, sets SetEffectFlag, and goes into
		// optionalTilePatterns rather than tilePatterns.
		wallPattern = new TilePattern( this, SpriteLevel.Wall, 20, 32 );
		wallPattern.SetFlagPattern( 	GridFlags.All, 			GridFlags.All,		GridFlags.All,
										GridFlags.All,		GridFlags.Destructible, GridFlags.All,
										GridFlags.All, 			GridFlags.All,		GridFlags.All
									  );
		
		wallPattern.AddTile(5);
		wallPattern.AddTile(6);
		wallPattern.AddTile(13);
		wallPattern.AddTile(14);
		wallPattern.AddTile(22);
		wallPattern.AddTile(23);
		wallPattern.AddTile(30);
		wallPattern.AddTile(31);
		
		wallPattern.SetEffectFlag = true;
		
		optionalTilePatterns.Add(wallPattern);
	}
}
