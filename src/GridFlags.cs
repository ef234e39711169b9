public enum GridFlags{					//powers of 2 , "easily" testable by Bit Mask
	None 			= 0,		 // grid unoccupied and empty
	Destructible 	= (1 << 0),		 // some objects are destructible
	Passable 		= (1 << 1),		 // status checked by a* calculation, on/off status determined on start and each time on grid event
	Effect 			= (1 << 2),		 // can contain object affecting a* pathfinder a neighbourcheck and a* calculation (f.e. trnasition points)
	Flyable 		= (1 << 3),
	/// <summary>
	/// All is 15, the four flags above combined; Occupied and the later bits are left out.
	/// </summary>
	All 			= (1 << 4) - 1,
	Occupied 		= (1 << 4),
	Exact			= (1 << 5),
	Dirty			= (1 << 6),
	Petrified		= (1 << 7),
	
	NotDestructible = 1 << 8,
	NotPassable 	= 1 << 9,
	NotEffect 		= 1 << 10,
	NotFlyable 		= 1 << 11,
	NotOccupied 	= 1 << 12,
	
	// Cell markers set by set pieces and read by handlers. They sit at 16..23 so that their
	// Not* bits (24..31) stay free, as do 13..15 for Exact, Dirty and Petrified.
	Indestructible	= 1 << 16,		// a blocking cell that is not a wall, so nothing removes it
	Trap			= 1 << 17,
	NeverChange		= 1 << 18,
	DestructOnEnter	= 1 << 19,
	OneWayBlock		= Passable,		// not a marker: the graveyard's ways through, walkable cells
	Alterable		= 1 << 21,
	Player			= 1 << 23,		// only tested by the tileset's debug lines
	TrapFlags		= Passable | Trap,	// a trap cell: walkable and marked Trap
	
	/// <summary>
	/// Each flag moves to its negative this way, e.g. Occupied 16 &lt;&lt; 8 = 4096 = NotOccupied.
	/// </summary>
	NegativeShift	= 8				//number of shifts to get to the negative flags (f.e. 1 -> NotDestructible)
}
