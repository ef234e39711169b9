/// <summary>
/// Builds one fixed 8 by 3 layout and returns (7,0). Generate calls the base Generate, resets the
/// grid and writes all 24 cells. Row 2 is a Passable corridor from x=0 to 6. Row 1 alternates
/// Passable at even x with Destructible at odd x, so (0,1), (2,1) and (4,1) are dead ends that open
/// only down into the corridor. The anchor reaches the corridor through (6,0), (6,1) and (6,2).
/// </summary>
public class KennelSetPieceGenerator : GeneratorBase {
	
	public KennelSetPieceGenerator () {
		xBlocks = 8;
		yBlocks = 3;
	}

	public override GridPos Generate (GridLevel _gridLevel) {
		GridPos mapCenter = base.Generate (_gridLevel);
		// (7,0) is Passable. Its other neighbour (7,1) is Destructible, so (6,0) is its only
		// Passable neighbour.
		mapCenter = new GridPos (7, 0);

		gridLevel.ResetGrid ();

		gridLevel.SetGridFlags (new GridPos (0, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (1, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (2, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (3, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (4, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (5, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (6, 0), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (7, 0), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (0, 1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (1, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (2, 1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (3, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (4, 1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (5, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (6, 1), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (7, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags (new GridPos (0, 2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (1, 2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (2, 2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (3, 2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (4, 2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (5, 2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (6, 2), GridFlags.Passable);
		gridLevel.SetGridFlags (new GridPos (7, 2), GridFlags.Destructible);
		
		return mapCenter;
	}
	
}
