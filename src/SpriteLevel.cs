public enum SpriteLevel{
	Reveal = -2,// fades tile 
	Wall = -1,	// switches off tile
	/// <summary>
	/// Floor is 2 and Effects 1, so declared order differs from value order.
	/// </summary>
	Floor = 2, 	// floor ground
	Effects = 1, // used to dirt effects a.s.o.  visible in black
}
