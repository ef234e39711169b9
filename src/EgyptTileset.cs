/// <summary>
/// Builds a tileset over the texture sheet "textures/Tilesets/egyptTileset" entirely within the
/// constructor, by filling three inherited collections. Each pattern is created for a sprite level,
/// given nine GridFlags through SetFlagPattern and one or more tile indices through AddTile, then
/// stored. One local variable is reused for every pattern, so each must be added to its list before
/// the next one is created. Patterns built with -1, -1 go into tilePatterns, while patterns built
/// with positive number pairs go into optionalTilePatterns with SetEffectFlag turned on. Last, four
/// CustomTileGraphic values are paired with fixed indices in customTileGraphics.
/// </summary>
public class EgyptTileset : Tileset {
	/// <summary>
	/// Every pattern below receives this instance through "this". C# runs the base Tileset
	/// constructor before this body, so the base is already set up with the sheet path and the two
	/// 8s when the first pattern is built.
	/// </summary>
	public EgyptTileset() : base("textures/Tilesets/egyptTileset", 8, 8) {
		// Plain floor tile
		TilePattern newTileSet = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		// Across all patterns, the fifth of the nine flags carries the tile's kind: Passable for
		// floor, Destructible for wall and Flyable for flyable patterns. In this pattern the other
		// eight slots are all GridFlags.All.
		newTileSet.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All,
			GridFlags.Passable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		// Four indices, 0 through 3, are attached to this one flag pattern.
		newTileSet.AddTile(0);
		newTileSet.AddTile(1);
		newTileSet.AddTile(2);
		newTileSet.AddTile(3);
		// This Add must come before newTileSet is reassigned for the next pattern. After that, the
		// list holds the only reference to this pattern.
		tilePatterns.Add(newTileSet);
		
		// Plain wall tiles
		newTileSet = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// Wall patterns use SpriteLevel.Wall with Destructible in the fifth slot. With every other
		// slot at All, this is the baseline that the side and corner wall patterns below vary one
		// or two slots from.
		newTileSet.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, 
			GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);			
		// Two wall indices, 4 and 5, share this pattern.
		newTileSet.AddTile(4);
		newTileSet.AddTile(5);
		tilePatterns.Add(newTileSet);
		
		// Plain flyable tiles
		newTileSet = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		// Stays on SpriteLevel.Floor like the plain floor, but puts Flyable in the fifth slot
		// instead of Passable.
		newTileSet.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All,
			GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		newTileSet.AddTile(7);
		newTileSet.AddTile(6);
		tilePatterns.Add(newTileSet);
		
		// East wall tile
		newTileSet = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// Each single-side wall pattern sets exactly one slot to Passable | Destructible. For East
		// it is the eighth slot, for West the second, for North the fourth and for South the
		// sixth.
		newTileSet.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, 
			GridFlags.Destructible, GridFlags.All, GridFlags.All, (GridFlags.Passable | GridFlags.Destructible), GridFlags.All);			
		newTileSet.AddTile(8);
		tilePatterns.Add(newTileSet);
		
		// West wall tile
		newTileSet = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// Second slot, the one the West wall pattern uses.
		newTileSet.SetFlagPattern(GridFlags.All, (GridFlags.Passable | GridFlags.Destructible), GridFlags.All, GridFlags.All, 
			GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);			
		newTileSet.AddTile(9);
		tilePatterns.Add(newTileSet);
		
		// North wall tile
		newTileSet = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// Fourth slot, the one the North wall pattern uses.
		newTileSet.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, (GridFlags.Passable | GridFlags.Destructible),
			GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);			
		newTileSet.AddTile(10);
		tilePatterns.Add(newTileSet);
		
		// South wall tile
		newTileSet = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// Sixth slot, the one the South wall pattern uses.
		newTileSet.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All,
			GridFlags.Destructible, (GridFlags.Passable | GridFlags.Destructible), GridFlags.All, GridFlags.All, GridFlags.All);			
		newTileSet.AddTile(11);
		tilePatterns.Add(newTileSet);

		// Northwest wall tile
		newTileSet = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// Combines two single-side slots: the second and the sixth are both Passable |
		// Destructible, matching what the West and South patterns each set alone.
		newTileSet.SetFlagPattern(GridFlags.All, (GridFlags.Passable | GridFlags.Destructible), GridFlags.All, GridFlags.All, 
			GridFlags.Destructible, (GridFlags.Passable | GridFlags.Destructible), GridFlags.All, GridFlags.All , GridFlags.All);			
		newTileSet.AddTile(16);
		tilePatterns.Add(newTileSet);

		// Northwest wall tile
		newTileSet = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// Sets the sixth and eighth slots to Passable | Destructible, the South and East slots of
		// the single-side patterns.
		newTileSet.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, 
			GridFlags.Destructible, (GridFlags.Passable | GridFlags.Destructible), GridFlags.All, (GridFlags.Passable | GridFlags.Destructible) , GridFlags.All);			
		newTileSet.AddTile(17);
		tilePatterns.Add(newTileSet);

		// Northeast wall tile
		newTileSet = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// Sets the fourth and eighth slots to Passable | Destructible, the North and East slots.
		newTileSet.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, (GridFlags.Passable | GridFlags.Destructible), 
			GridFlags.Destructible, GridFlags.All, GridFlags.All, (GridFlags.Passable | GridFlags.Destructible) , GridFlags.All);			
		newTileSet.AddTile(18);
		tilePatterns.Add(newTileSet);

		// Northeast wall tile
		newTileSet = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// Sets the second and fourth slots to Passable | Destructible, the West and North slots.
		newTileSet.SetFlagPattern(GridFlags.All, (GridFlags.Passable | GridFlags.Destructible), GridFlags.All, (GridFlags.Passable | GridFlags.Destructible), 
			GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);			
		newTileSet.AddTile(19);
		tilePatterns.Add(newTileSet);

        // Southwest wall tile
        newTileSet = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        // This pattern and the next three each put Passable | Destructible in the first, third,
        // seventh or ninth slot, which no single-side pattern uses. Each also sets two side slots
        // to plain Destructible. Here that is the seventh slot, with Destructible in the fourth
        // and eighth.
        newTileSet.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible,
            GridFlags.Destructible, GridFlags.All, (GridFlags.Passable | GridFlags.Destructible), GridFlags.Destructible, GridFlags.All);
        newTileSet.AddTile(24);
        tilePatterns.Add(newTileSet);

        // Northwest-Southwest wall tile
        newTileSet = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        // Passable | Destructible in the first slot, with plain Destructible in the second and
        // fourth.
        newTileSet.SetFlagPattern((GridFlags.Passable | GridFlags.Destructible), GridFlags.Destructible, GridFlags.All, GridFlags.Destructible,
            GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        newTileSet.AddTile(25);
        tilePatterns.Add(newTileSet);

        // Northeast wall tile
        newTileSet = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        // Passable | Destructible in the third slot, with plain Destructible in the second and
        // sixth.
        newTileSet.SetFlagPattern(GridFlags.All, GridFlags.Destructible, (GridFlags.Passable | GridFlags.Destructible), 
			GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All);                                              
        newTileSet.AddTile(26);
        tilePatterns.Add(newTileSet);

        // Southeast wall tile
        newTileSet = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        // Passable | Destructible in the ninth slot, with plain Destructible in the sixth and
        // eighth.
        newTileSet.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.Destructible, (GridFlags.Passable | GridFlags.Destructible));
        newTileSet.AddTile(27);
        tilePatterns.Add(newTileSet);


		// South flyable border tile
		newTileSet = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		// Flyable border patterns mark one side with Passable | Flyable, keeping Flyable in the
		// fifth slot. For these four the slot is the eighth for South, the second for North, the
		// fourth for West and the sixth for East.
		newTileSet.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All,
			GridFlags.Flyable, GridFlags.All, GridFlags.All, (GridFlags.Passable | GridFlags.Flyable), GridFlags.All);			
		newTileSet.AddTile(12);
		tilePatterns.Add(newTileSet);

		// North flyable border tile
		newTileSet = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		newTileSet.SetFlagPattern(GridFlags.All, (GridFlags.Passable | GridFlags.Flyable), GridFlags.All, GridFlags.All,
			GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);			
		newTileSet.AddTile(13);
		tilePatterns.Add(newTileSet);

		// West flyable border tile
		newTileSet = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		newTileSet.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, (GridFlags.Passable | GridFlags.Flyable),
			GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);			
		newTileSet.AddTile(14);
		tilePatterns.Add(newTileSet);

		// East flyable border tile
		newTileSet = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		newTileSet.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All,
			GridFlags.Flyable, (GridFlags.Passable | GridFlags.Flyable), GridFlags.All, GridFlags.All, GridFlags.All);			
		newTileSet.AddTile(15);
		tilePatterns.Add(newTileSet);

		// Northward-Southward flyable border tile
		newTileSet = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		// Two-sided flyable borders set two of those slots at once; here, the second and the
		// sixth.
		newTileSet.SetFlagPattern(GridFlags.All, (GridFlags.Passable | GridFlags.Flyable), GridFlags.All, GridFlags.All,
			GridFlags.Flyable, (GridFlags.Passable | GridFlags.Flyable), GridFlags.All, GridFlags.All, GridFlags.All);			
		newTileSet.AddTile(20);
		tilePatterns.Add(newTileSet);

		// Eastward-Westward flyable border tile
		newTileSet = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		// Sets the sixth and eighth slots to Passable | Flyable.
		newTileSet.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All,
			GridFlags.Flyable, (GridFlags.Passable | GridFlags.Flyable), GridFlags.All, (GridFlags.Passable | GridFlags.Flyable), GridFlags.All);			
		newTileSet.AddTile(21);
		tilePatterns.Add(newTileSet);

		// Southward-Eastward flyable border tile
		newTileSet = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		// Sets the fourth and eighth slots to Passable | Flyable.
		newTileSet.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, (GridFlags.Passable | GridFlags.Flyable),
			GridFlags.Flyable, GridFlags.All, GridFlags.All, (GridFlags.Passable | GridFlags.Flyable), GridFlags.All);			
		newTileSet.AddTile(22);
		tilePatterns.Add(newTileSet);

		// Southward-Westward flyable border tile
		newTileSet = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		// Sets the second and fourth slots to Passable | Flyable.
		newTileSet.SetFlagPattern(GridFlags.All, (GridFlags.Passable | GridFlags.Flyable), GridFlags.All, (GridFlags.Passable | GridFlags.Flyable),
			GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);			
		newTileSet.AddTile(23);
		tilePatterns.Add(newTileSet);

        // Northeast flyable border tile
        newTileSet = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // Like the four wall patterns above, these four put Flyable | Passable in the first,
        // third, seventh or ninth slot and plain Flyable in two side slots. Here that is the
        // seventh slot, with Flyable in the fourth and eighth.
        newTileSet.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable,
           GridFlags.Flyable, GridFlags.All, (GridFlags.Flyable | GridFlags.Passable), GridFlags.Flyable, GridFlags.All);
        newTileSet.AddTile(28);
        tilePatterns.Add(newTileSet);

        // Northwest flyable border tile
        newTileSet = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // Flyable | Passable in the first slot, with plain Flyable in the second and fourth.
        newTileSet.SetFlagPattern((GridFlags.Flyable | GridFlags.Passable), GridFlags.Flyable, GridFlags.All, GridFlags.Flyable,
           GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        newTileSet.AddTile(29);
        tilePatterns.Add(newTileSet);

        // Southwest flyable border tile
        newTileSet = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // Flyable | Passable in the third slot, with plain Flyable in the second and sixth.
        newTileSet.SetFlagPattern(GridFlags.All, GridFlags.Flyable, (GridFlags.Flyable | GridFlags.Passable), GridFlags.All,
           GridFlags.Flyable, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All);
        newTileSet.AddTile(30);
        tilePatterns.Add(newTileSet);

        // Southeast flyable border tile
        newTileSet = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // Flyable | Passable in the ninth slot, with plain Flyable in the sixth and eighth.
        newTileSet.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All,
           GridFlags.Flyable, GridFlags.Flyable, GridFlags.All, GridFlags.Flyable, (GridFlags.Flyable | GridFlags.Passable));
        newTileSet.AddTile(31);
        tilePatterns.Add(newTileSet);

		// Plain floor tile
		newTileSet = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		// Differs from the first floor pattern only by adding GridFlags.Exact to the fifth slot
		// with a bitwise OR. Passable | Exact in that slot appears in only this pattern and the
		// down stairs and planter patterns.
		newTileSet.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All,
			GridFlags.Passable | GridFlags.Exact, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		// Indices 53, 54 and 55 belong to this Exact variant, not to the first floor pattern.
		newTileSet.AddTile(53);
		newTileSet.AddTile(54);
		newTileSet.AddTile(55);
		tilePatterns.Add(newTileSet);

		// Uncommon effect tile
		newTileSet = new TilePattern(this, SpriteLevel.Effects, -1, -1);
		// Uses SpriteLevel.Effects but goes into tilePatterns, not the optional list, and does not
		// set SetEffectFlag. Its fifth slot is Passable | Destructible, and its second slot is
		// plain Destructible.
		newTileSet.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All,
			GridFlags.Passable | GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		newTileSet.AddTile(37);
		tilePatterns.Add(newTileSet);

		/*
		 * Optional effect tiles
		 */

		// East wall effect tile
		newTileSet = new TilePattern(this, SpriteLevel.Wall, 30, 40);
		// Optional patterns take positive number pairs in place of -1, -1, are stored in
		// optionalTilePatterns, and set SetEffectFlag to true. All eight wall effect patterns
		// share the pair 30, 40.
		newTileSet.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible,
			GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, (GridFlags.Destructible | GridFlags.Passable), GridFlags.All);
		newTileSet.AddTile(33);
		newTileSet.SetEffectFlag = true;
		optionalTilePatterns.Add(newTileSet);

		// North wall effect tile
		newTileSet = new TilePattern(this, SpriteLevel.Wall, 30, 40);
		newTileSet.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All,
			GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, (GridFlags.Destructible | GridFlags.Passable), GridFlags.All);
		// Index 41 carries the same flag layout as the East effect pattern above; the two patterns
		// differ only in their tile index.
		newTileSet.AddTile(41);
		newTileSet.SetEffectFlag = true;
		optionalTilePatterns.Add(newTileSet);

		// West wall effect tile
		newTileSet = new TilePattern(this, SpriteLevel.Wall, 30, 40);
		newTileSet.SetFlagPattern(GridFlags.All, (GridFlags.Destructible | GridFlags.Passable), GridFlags.All, GridFlags.All,
			GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		newTileSet.AddTile(34);
		newTileSet.SetEffectFlag = true;
		optionalTilePatterns.Add(newTileSet);

		// South wall effect tile
		newTileSet = new TilePattern(this, SpriteLevel.Wall, 30, 40);
		newTileSet.SetFlagPattern(GridFlags.All, (GridFlags.Destructible | GridFlags.Passable), GridFlags.All, GridFlags.Destructible,
			GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		// Index 42; like the Northwest and Southwest effect patterns, it sets the fourth slot, not
		// the second, to plain Destructible or Passable | Destructible.
		newTileSet.AddTile(42);
		newTileSet.SetEffectFlag = true;
		optionalTilePatterns.Add(newTileSet);

		// Northwest wall effect tile
		newTileSet = new TilePattern(this, SpriteLevel.Wall, 30, 40);
		newTileSet.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All, (GridFlags.Destructible | GridFlags.Passable),
			GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		newTileSet.AddTile(35);
		newTileSet.SetEffectFlag = true;
		optionalTilePatterns.Add(newTileSet);

		// Southwest wall effect tile
		newTileSet = new TilePattern(this, SpriteLevel.Wall, 30, 40);
		newTileSet.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All, (GridFlags.Destructible | GridFlags.Passable),
			GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All);
		// Index 43; the only wall effect pattern with plain Destructible in both the second and
		// eighth slots.
		newTileSet.AddTile(43);
		newTileSet.SetEffectFlag = true;
		optionalTilePatterns.Add(newTileSet);

		// Northeast wall effect tile
		newTileSet = new TilePattern(this, SpriteLevel.Wall, 30, 40);
		newTileSet.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All,
			GridFlags.Destructible, (GridFlags.Destructible | GridFlags.Passable), GridFlags.All, GridFlags.Destructible, GridFlags.All);
		newTileSet.AddTile(36);
		newTileSet.SetEffectFlag = true;
		optionalTilePatterns.Add(newTileSet);

		// Southeast wall effect tile
		newTileSet = new TilePattern(this, SpriteLevel.Wall, 30, 40);
		newTileSet.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All,
			GridFlags.Destructible, (GridFlags.Destructible | GridFlags.Passable), GridFlags.All, GridFlags.All, GridFlags.All);
		newTileSet.AddTile(44);
		newTileSet.SetEffectFlag = true;
		optionalTilePatterns.Add(newTileSet);

		// Down stairs
		newTileSet = new TilePattern(this, SpriteLevel.Floor, 56, 79);
		newTileSet.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, 
			GridFlags.Passable | GridFlags.Exact, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		// Seven entries come from four distinct indices: 59, 57 and 49 each appear twice, and 58
		// appears once.
		newTileSet.AddTile(59);
		newTileSet.AddTile(58);
		newTileSet.AddTile(57);
		newTileSet.AddTile(49);
		newTileSet.AddTile(57);
		newTileSet.AddTile(59);
		newTileSet.AddTile(49);
		newTileSet.SetEffectFlag = true;
		optionalTilePatterns.Add(newTileSet);

		// Planter
		newTileSet = new TilePattern(this, SpriteLevel.Floor, 36, 52);
		newTileSet.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, 
			GridFlags.Passable | GridFlags.Exact, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		// Six entries come from four distinct indices: 39 and 46 each appear twice, while 38 and
		// 47 appear once.
		newTileSet.AddTile(38);
		newTileSet.AddTile(39);
		newTileSet.AddTile(46);
		newTileSet.AddTile(47);
		newTileSet.AddTile(46);
		newTileSet.AddTile(39);
		newTileSet.SetEffectFlag = true;
		// Final optional pattern. After it, the custom tile graphics pair each CustomTileGraphic
		// value with a single index (32, 40, 48 and 56) without creating a pattern.
		optionalTilePatterns.Add(newTileSet);

		// Stairs Up Tiles
		customTileGraphics.Add (CustomTileGraphic.StairsUp, 32);

		// Stairs Down Tiles
		customTileGraphics.Add (CustomTileGraphic.StairsDown, 40);

		// Signpost Tiles
		customTileGraphics.Add (CustomTileGraphic.SignPost, 48);

		// Altar Plinth Tiles
		customTileGraphics.Add (CustomTileGraphic.AltarPlinth, 56);
	}
}
